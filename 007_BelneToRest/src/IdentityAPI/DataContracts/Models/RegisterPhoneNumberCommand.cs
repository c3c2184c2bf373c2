/*
 * Request body carrying a new phone number to register. When the number is null, the field is not
 * serialized.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="register-phone-number-command", Namespace="identity")]
	public class RegisterPhoneNumberCommand
	{
		/// <summary>
		/// The new phone number
		/// </summary>
		[DataMember(Name = "new-phone-number", EmitDefaultValue = false)]
		public string NewPhoneNumber { get; set; }
	}
}
