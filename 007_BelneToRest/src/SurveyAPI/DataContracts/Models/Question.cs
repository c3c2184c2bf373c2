using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.SurveyAPI.DataContracts.Models
{
    /// <summary>
    /// Represents survey question
    /// </summary>
	[DataContract(Name = "question", Namespace = "survey")]
    [Serializable]
	public class Question
    {
        /// <summary>
        /// Gets or sets the question identifier
        /// </summary>
		[DataMember(Name = "question-id", EmitDefaultValue = false)]
		public string QuestionId { get; set; }

        /// <summary>
        /// Gets or sets the order of the question
        /// </summary>
		[DataMember(Name = "order", EmitDefaultValue = false)]
		public int? Order { get; set; }

        /// <summary>
        /// Gets or sets the title of the question
        /// </summary>
		[DataMember(Name = "title", EmitDefaultValue = false)]
		public string Title { get; set; }

        /// <summary>
        /// Gets or sets the question description
        /// </summary>
		[DataMember(Name = "description", EmitDefaultValue = false)]
		public string Description { get; set; }

        /// <summary>
        /// Gets or sets the question kind        
        /// </summary>
        /// <value>
        /// stub - question without answer
        /// open - open text question
        /// singleChoice - single choice question
        /// numeric - numeric question
        /// date - date question
        /// bool - bool (one answer: Yes or No) question
        /// complex - complex question with several sub questions
        /// </value>
        [Discriminator]
		[DataMember(Name = "kind", EmitDefaultValue = false)]
		public string Kind { get; set; }
        /// <summary>
        /// Gets or sets the list of possible options for single choice answer
        /// </summary>
		[DataMember(Name = "possible-options", EmitDefaultValue = false)]
		public IDictionary<string, string> PossibleOptions { get; set; }

        /// <summary>
        /// Gets or sets the list of units of measures for the numeric answer
        /// </summary>
		[DataMember(Name = "units-of-measure", EmitDefaultValue = false)]
		public List<string> UnitsOfMeasure { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this question is mandatory
        /// </summary>
		[DataMember(Name = "is-mandatory", EmitDefaultValue = false)]
		public bool? IsMandatory { get; set; }

        /// <summary>
        /// Gets or sets the user answer
        /// </summary>
		[DataMember(Name = "answer", EmitDefaultValue = false)]
		public Answer Answer { get; set; }
	}
}
