/*
 * Holds the single username to test for availability, bound under the name "username". A null
 * value is left out.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	[Serializable]
	[DataContract(Name = "users-check-username-availability-uri-params", Namespace ="identity")]
	public class UsersCheckUsernameAvailabilityUriParams
	{
		/// <summary>
		/// Tested username
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }
	}
}
