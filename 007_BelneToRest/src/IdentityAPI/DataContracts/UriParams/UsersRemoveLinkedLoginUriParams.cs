/*
 * Names the linked login to remove by the same "login" value that LinkedLogin exposes. A null
 * value is not emitted.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	[Serializable]
	[DataContract(Name = "users-remove-linked-login-uri-params", Namespace ="identity")]
	public class UsersRemoveLinkedLoginUriParams
	{
		/// <summary>
		/// Login URL
		/// </summary>
		[DataMember(Name = "login", EmitDefaultValue = false)]
		public string Login { get; set; }
	}
}
