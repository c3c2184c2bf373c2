using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	/// <summary>
	/// Names the user whose security answers are validated; a null username is omitted.
	/// </summary>
	[Serializable]
	[DataContract(Name = "users-validate-answers-uri-params", Namespace ="identity")]
	public class UsersValidateAnswersUriParams
	{
		/// <summary>
		/// The username of the user being accessed
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }
	}
}
