/*
 * Describes one selectable answer for a security question. It pairs a value with display text, and
 * either is left out of the serialized output when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="available-answer", Namespace="identity")]
	public class AvailableAnswer
	{
		/// <summary>
		/// Answer value
		/// </summary>
		[DataMember(Name = "value", EmitDefaultValue = false)]
		public string Value { get; set; }

		/// <summary>
		/// Answer text
		/// </summary>
		[DataMember(Name = "text", EmitDefaultValue = false)]
		public string Text { get; set; }
	}
}
