using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// Confirms a phone number with a code. The number is optional and is omitted when null.
	/// </summary>
	[Serializable]
	[DataContract(Name="confirm-phone-number-command", Namespace="identity")]
	public class ConfirmPhoneNumberCommand
	{
		/// <summary>
		/// Current username
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }

		/// <summary>
		/// Phone number (optional)
		/// </summary>
		[DataMember(Name = "phone-number", EmitDefaultValue = false)]
		public string PhoneNumber { get; set; }

		/// <summary>
		/// The final confirmation code
		/// </summary>
		[DataMember(Name = "confirmation-code", EmitDefaultValue = false)]
		public string ConfirmationCode { get; set; }
	}
}
