using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	/// <summary>
	/// Names the user whose hint picture is set; a null username is omitted.
	/// </summary>
	[Serializable]
	[DataContract(Name = "users-set-hint-picture-uri-params", Namespace ="identity")]
	public class UsersSetHintPictureUriParams
	{
		/// <summary>
		/// The username of the user being accessed
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }
	}
}
