using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// Links an external login using an authorization code, its provider and the redirect URI the
	/// code was issued for.
	/// </summary>
	[Serializable]
	[DataContract(Name="register-linked-login-command", Namespace="identity")]
	public class RegisterLinkedLoginCommand
	{
		/// <summary>
		/// Authentication code
		/// </summary>
		[DataMember(Name = "code", EmitDefaultValue = false)]
		public string Code { get; set; }

		/// <summary>
		/// Identity provider token
		/// </summary>
		[DataMember(Name = "provider", EmitDefaultValue = false)]
		public string Provider { get; set; }

		/// <summary>
		/// Redirect URI
		/// </summary>
		[DataMember(Name = "redirect-uri", EmitDefaultValue = false)]
		public string RedirectUri { get; set; }
	}
}
