using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	/// <summary>
	/// Names the user whose password is reset; a null username is omitted.
	/// </summary>
	[Serializable]
	[DataContract(Name = "users-reset-password-uri-params", Namespace ="identity")]
	public class UsersResetPasswordUriParams
	{
		/// <summary>
		/// The username of the user being accessed
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }
	}
}
