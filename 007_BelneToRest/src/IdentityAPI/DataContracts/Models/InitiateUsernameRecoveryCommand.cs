using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// Starts username recovery; a null username is omitted.
	/// </summary>
	[Serializable]
	[DataContract(Name="initiate-username-recovery-command", Namespace="identity")]
	public class InitiateUsernameRecoveryCommand
	{
		/// <summary>
		/// The username of the user to recover
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }
	}
}
