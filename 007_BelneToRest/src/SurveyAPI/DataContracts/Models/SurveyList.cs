using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.SurveyAPI.DataContracts.Models
{
    /// <summary>
    /// Represents a paginated list of survey templates
    /// </summary>
	[DataContract(Name = "survey-list", Namespace = "survey")]
    [Serializable]
	public class SurveyList
    {
        /// <summary>
        /// Gets or sets the number of survey templates
        /// </summary>
		[DataMember(Name = "total-count", EmitDefaultValue = false)]
		public int? TotalCount { get; set; }

        /// <summary>
        /// Gets or sets the number of records in one page
        /// </summary>
		[DataMember(Name = "page-size", EmitDefaultValue = false)]
		public int? PageSize { get; set; }

        /// <summary>
        /// Gets or sets the requested paga number
        /// </summary>
		[DataMember(Name = "page-number", EmitDefaultValue = false)]
		public int? PageNumber { get; set; }

        /// <summary>
        /// Gets or sets the number of pages
        /// </summary>
		[DataMember(Name = "total-pages", EmitDefaultValue = false)]
		public int? TotalPages { get; set; }

        /// <summary>
        /// Gets or sets the survey template meta information
        /// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<SurveyInfo> Items { get; set; }
	}
}
