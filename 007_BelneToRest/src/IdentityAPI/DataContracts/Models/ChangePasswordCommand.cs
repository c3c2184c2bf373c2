/*
 * Request body carrying the current password and the replacement password for a password change,
 * under the "identity" contract namespace.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// Both members are omitted when null, so a null password is sent as an absent field rather
	/// than an explicit null.
	/// </summary>
	[Serializable]
	[DataContract(Name="change-password-command", Namespace="identity")]
	public class ChangePasswordCommand
	{
		/// <summary>
		/// The old password
		/// </summary>
		[DataMember(Name = "old-password", EmitDefaultValue = false)]
		public string OldPassword { get; set; }

		/// <summary>
		/// The new password
		/// </summary>
		[DataMember(Name = "new-password", EmitDefaultValue = false)]
		public string NewPassword { get; set; }
	}
}
