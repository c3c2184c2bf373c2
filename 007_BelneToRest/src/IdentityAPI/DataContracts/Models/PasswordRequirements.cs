/*
 * Reports password rules as a minimum length plus flags for required character classes. Each
 * member is nullable, so an unset rule is simply not emitted.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// EmitDefaultValue compares against null for these nullable members. A flag of false or a
	/// length of 0 is still written; only null is dropped.
	/// </summary>
	[Serializable]
	[DataContract(Name="password-requirements", Namespace="identity")]
	public class PasswordRequirements
	{
		/// <summary>
		/// Minimal length
		/// </summary>
		[DataMember(Name = "length", EmitDefaultValue = false)]
		public int? Length { get; set; }

		/// <summary>
		/// non-alphanumeric
		/// </summary>
		[DataMember(Name = "non-alphanumeric", EmitDefaultValue = false)]
		public bool? NonAlphanumeric { get; set; }

		/// <summary>
		/// lowercase
		/// </summary>
		[DataMember(Name = "lowercase", EmitDefaultValue = false)]
		public bool? Lowercase { get; set; }

		/// <summary>
		/// uppercase
		/// </summary>
		[DataMember(Name = "uppercase", EmitDefaultValue = false)]
		public bool? Uppercase { get; set; }

		/// <summary>
		/// digit
		/// </summary>
		[DataMember(Name = "digit", EmitDefaultValue = false)]
		public bool? Digit { get; set; }
	}
}
