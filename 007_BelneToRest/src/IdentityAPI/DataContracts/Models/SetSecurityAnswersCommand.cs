/*
 * Request body holding the list of SecurityAnswer entries to store, each tied to a question by its
 * question-id. A null list is omitted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="set-security-answers-command", Namespace="identity")]
	public class SetSecurityAnswersCommand
	{
		/// <summary>
		/// answers
		/// </summary>
		[DataMember(Name = "answers", EmitDefaultValue = false)]
		public List<SecurityAnswer> Answers { get; set; }
	}
}
