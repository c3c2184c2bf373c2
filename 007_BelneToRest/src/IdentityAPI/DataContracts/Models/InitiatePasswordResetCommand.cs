using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// Starts a password reset for the user and carries the new password.
	/// </summary>
	[Serializable]
	[DataContract(Name="initiate-password-reset-command", Namespace="identity")]
	public class InitiatePasswordResetCommand
	{
		/// <summary>
		/// The username of the user to reset the password
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }

		/// <summary>
		/// The new password
		/// </summary>
		[DataMember(Name = "new-password", EmitDefaultValue = false)]
		public string NewPassword { get; set; }
	}
}
