/*
 * Wraps a list of SecurityQuestion entries under the name "questions". A null list is omitted,
 * while an empty list is still emitted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="security-question-list", Namespace="identity")]
	public class SecurityQuestionList
	{
		/// <summary>
		/// questions
		/// </summary>
		[DataMember(Name = "questions", EmitDefaultValue = false)]
		public List<SecurityQuestion> Questions { get; set; }
	}
}
