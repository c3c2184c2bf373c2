using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.SurveyAPI.DataContracts.Models
{
    /// <summary>
    /// Describes the survey
    /// </summary>
	[DataContract(Name = "survey-info", Namespace = "survey")]
    [Serializable]
	public class SurveyInfo
    {
        /// <summary>
        /// Gets or sets the survey's template identifer
        /// </summary>
		[DataMember(Name = "template-id", EmitDefaultValue = false)]
		public string TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the survey's title
        /// </summary>
		[DataMember(Name = "title", EmitDefaultValue = false)]
		public string Title { get; set; }

        /// <summary>
        /// Gets or sets the description of the survey
        /// </summary>
		[DataMember(Name = "description", EmitDefaultValue = false)]
		public string Description { get; set; }

        /// <summary>
        /// Gets or sets the date when the survey was publicated for the first time.
        /// </summary>
		[DataMember(Name = "date-published", EmitDefaultValue = false)]
		public DateTime? DatePublished { get; set; }
	}
}
