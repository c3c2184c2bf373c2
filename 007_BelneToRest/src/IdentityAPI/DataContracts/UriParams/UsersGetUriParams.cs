using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	/// <summary>
	/// Names the user to read; a null username is omitted.
	/// </summary>
	[Serializable]
	[DataContract(Name = "users-get-uri-params", Namespace ="identity")]
	public class UsersGetUriParams
	{
		/// <summary>
		/// The username of the user being accessed
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }
	}
}
