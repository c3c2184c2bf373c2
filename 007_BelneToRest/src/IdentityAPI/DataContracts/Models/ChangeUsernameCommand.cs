/*
 * Request body holding only the new username. A null value is left out of the serialized payload
 * entirely.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="change-username-command", Namespace="identity")]
	public class ChangeUsernameCommand
	{
		/// <summary>
		/// The new username
		/// </summary>
		[DataMember(Name = "new-username", EmitDefaultValue = false)]
		public string NewUsername { get; set; }
	}
}
