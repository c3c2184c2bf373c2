using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	/// <summary>
	/// Names the user whose security questions are read; a null username is omitted.
	/// </summary>
	[Serializable]
	[DataContract(Name = "users-get-security-questions-uri-params", Namespace ="identity")]
	public class UsersGetSecurityQuestionsUriParams
	{
		/// <summary>
		/// The username of the user being accessed
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }
	}
}
