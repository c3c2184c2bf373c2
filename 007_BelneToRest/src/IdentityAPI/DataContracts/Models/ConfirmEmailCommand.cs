using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// Confirms an e-mail address with a code. E-mail is optional and is omitted when null.
	/// </summary>
	[Serializable]
	[DataContract(Name="confirm-email-command", Namespace="identity")]
	public class ConfirmEmailCommand
	{
		/// <summary>
		/// Current username
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }

		/// <summary>
		/// E-mail address (optional)
		/// </summary>
		[DataMember(Name = "email", EmitDefaultValue = false)]
		public string Email { get; set; }

		/// <summary>
		/// The final confirmation code
		/// </summary>
		[DataMember(Name = "confirmation-code", EmitDefaultValue = false)]
		public string ConfirmationCode { get; set; }
	}
}
