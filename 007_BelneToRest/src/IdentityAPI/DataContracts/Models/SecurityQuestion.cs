using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// A security question. AvailableAnswers is used with multiple-choice answers, and AnswerFormat
	/// holds a regular expression for free text.
	/// </summary>
	[Serializable]
	[DataContract(Name="security-question", Namespace="identity")]
	public class SecurityQuestion
	{
		/// <summary>
		/// Question ID
		/// </summary>
		[DataMember(Name = "question-id", EmitDefaultValue = false)]
		public string QuestionId { get; set; }

		/// <summary>
		/// Question
		/// </summary>
		[DataMember(Name = "question", EmitDefaultValue = false)]
		public string Question { get; set; }

		/// <summary>
		/// Question description: what to do or how to answer the question
		/// </summary>
		[DataMember(Name = "description", EmitDefaultValue = false)]
		public string Description { get; set; }

		/// <summary>
		/// Answer type: free text or multiple choice
		/// </summary>
		[DataMember(Name = "answer-format-type", EmitDefaultValue = false)]
		public string AnswerFormatType { get; set; }

		/// <summary>
		/// Answer format: regular expression that validates the answer
		/// </summary>
		[DataMember(Name = "answer-format", EmitDefaultValue = false)]
		public string AnswerFormat { get; set; }

		/// <summary>
		/// A list of possible answer values in case AnswerFormatType is multiple choice
		/// </summary>
		[DataMember(Name = "available-answers", EmitDefaultValue = false)]
		public List<AvailableAnswer> AvailableAnswers { get; set; }
	}
}
