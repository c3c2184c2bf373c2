/*
 * Pairs an answer with the question-id of the security question it answers, matching the
 * question-id carried by SecurityQuestion. Null members are not emitted.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="security-answer", Namespace="identity")]
	public class SecurityAnswer
	{
		/// <summary>
		/// question- id
		/// </summary>
		[DataMember(Name = "question-id", EmitDefaultValue = false)]
		public string QuestionId { get; set; }

		/// <summary>
		/// answer
		/// </summary>
		[DataMember(Name = "answer", EmitDefaultValue = false)]
		public string Answer { get; set; }
	}
}
