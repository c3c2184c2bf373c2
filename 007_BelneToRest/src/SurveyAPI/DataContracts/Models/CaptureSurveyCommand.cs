using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BelneTo.Rest.SurveyAPI.DataContracts.Models;

namespace BelneTo.Rest.SurveyAPI.DataContracts.Models
{
    /// <summary>
    /// Describes the Capture survey command
    /// </summary>
	[DataContract(Name = "capture-survey-command", Namespace = "survey")]
    [Serializable]
	public class CaptureSurveyCommand
    {
        /// <summary>
        /// Gets or sets the customer number    
        /// </summary>
		[DataMember(Name = "customer-number", EmitDefaultValue = false)]
		public string CustomerNumber { get; set; }

        /// <summary>
        /// Gets or sets the template identifier
        /// </summary>
		[DataMember(Name = "template-id", EmitDefaultValue = false)]
		public string TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the list of answers
        /// </summary>
		[DataMember(Name = "answers", EmitDefaultValue = false)]
		public List<Answer> Answers { get; set; }
	}
}
