using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.SurveyAPI.DataContracts.Models
{
    /// <summary>
    /// Contains survey description
    /// </summary>
	[DataContract(Name = "survey", Namespace = "survey")]
    [Serializable]
	public class Survey
    {
        /// <summary>
        /// Gets or sets the survey identifier    
        /// </summary>
		[DataMember(Name = "survey-id", EmitDefaultValue = false)]
		public string SurveyId { get; set; }

        /// <summary>
        /// Gets or sets the creation date
        /// </summary>
		[DataMember(Name = "date-created", EmitDefaultValue = false)]
		public DateTime? DateCreated { get; set; }

        /// <summary>
        /// Gets or sets the meta information about the survey
        /// </summary>
		[DataMember(Name = "info", EmitDefaultValue = false)]
		public SurveyInfo Info { get; set; }

        /// <summary>
        /// Gets or sets the list of survey's sections
        /// </summary>
		[DataMember(Name = "sections", EmitDefaultValue = false)]
		public List<SurveySection> Sections { get; set; }
	}
}
