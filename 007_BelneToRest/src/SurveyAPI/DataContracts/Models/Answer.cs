using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.SurveyAPI.DataContracts.Models
{
    /// <summary>
    /// Describes the answer provided by the user
    /// </summary>
	[DataContract(Name = "answer", Namespace = "survey")]
    [Serializable]
	public class Answer
    {
        /// <summary>
        /// Gets or sets the question identifier
        /// </summary>
		[DataMember(Name = "question-id", EmitDefaultValue = false)]
		public string QuestionId { get; set; }

        /// <summary>
        /// Gets or sets text value of the answer (when answer is an text/single choice question)
        /// </summary>
		[DataMember(Name = "text-value", EmitDefaultValue = false)]
		public string TextValue { get; set; }

        /// <summary>
        /// Gets or sets bool value of the answer (when answer is an bool question)
        /// </summary>
		[DataMember(Name = "bool-value", EmitDefaultValue = false)]
		public bool? BoolValue { get; set; }

        /// <summary>
        /// Gets or sets decimal value of the answer (when answer is an numeric question)
        /// </summary>
		[DataMember(Name = "numeric-value", EmitDefaultValue = false)]
		public decimal? NumericValue { get; set; }

        /// <summary>
        /// Gets or sets date value of the answer (when answer is an date question)
        /// </summary>
		[DataMember(Name = "date-value", EmitDefaultValue = false)]
		public DateTime? DateValue { get; set; }

        /// <summary>
        /// Gets or sets the unit of measure (when answer is an numeric question with units of measure)
        /// </summary>
		[DataMember(Name = "unit-of-measure", EmitDefaultValue = false)]
		public string UnitOfMeasure { get; set; }

        /// <summary>
        /// Gets or sets the selected option 
        /// </summary>
		[DataMember(Name = "selected-option", EmitDefaultValue = false)]
		public string SelectedOption { get; set; }
	}
}
