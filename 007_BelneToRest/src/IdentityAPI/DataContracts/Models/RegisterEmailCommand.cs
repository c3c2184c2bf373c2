/*
 * Request body carrying a new e-mail address to register. The field is omitted from the output
 * when it is null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="register-email-command", Namespace="identity")]
	public class RegisterEmailCommand
	{
		/// <summary>
		/// The new email address
		/// </summary>
		[DataMember(Name = "new-email", EmitDefaultValue = false)]
		public string NewEmail { get; set; }
	}
}
