using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.SurveyAPI.DataContracts.Models
{
    /// <summary>
    /// Describes the survey section
    /// </summary>
	[DataContract(Name = "survey-section", Namespace = "survey")]
    [Serializable]
	public class SurveySection
    {
        /// <summary>
        /// Gets or sets the section identifier
        /// </summary>
		[DataMember(Name = "section-id", EmitDefaultValue = false)]
		public string SectionId { get; set; }

        /// <summary>
        /// Gets or sets the order of the section within the survey
        /// </summary>
		[DataMember(Name = "order", EmitDefaultValue = false)]
		public int? Order { get; set; }

        /// <summary>
        /// Gets or sets the title of the section
        /// </summary>
		[DataMember(Name = "title", EmitDefaultValue = false)]
		public string Title { get; set; }

        /// <summary>
        /// Gets or sets the section's description
        /// </summary>
		[DataMember(Name = "description", EmitDefaultValue = false)]
		public string Description { get; set; }

        /// <summary>
        /// Gets or sets the list of questions within the section
        /// </summary>
		[DataMember(Name = "questions", EmitDefaultValue = false)]
		public List<Question> Questions { get; set; }
	}
}
