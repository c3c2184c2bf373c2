using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	/// <summary>
	/// Names the user whose profile picture is set; a null username is omitted.
	/// </summary>
	[Serializable]
	[DataContract(Name = "users-set-profile-picture-uri-params", Namespace ="identity")]
	public class UsersSetProfilePictureUriParams
	{
		/// <summary>
		/// The username of the user being accessed
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }
	}
}
