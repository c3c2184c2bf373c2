using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	/// <summary>
	/// Names the user whose username is recovered; a null value is omitted.
	/// </summary>
	[Serializable]
	[DataContract(Name = "users-initiate-username-recovery-uri-params", Namespace ="identity")]
	public class UsersInitiateUsernameRecoveryUriParams
	{
		/// <summary>
		/// The username of the user to recover
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }
	}
}
