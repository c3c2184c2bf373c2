using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// An external login linked to the account, identified by its login URL and provider.
	/// </summary>
	[Serializable]
	[DataContract(Name="linked-login", Namespace="identity")]
	public class LinkedLogin
	{
		/// <summary>
		/// External authentication system's login URL
		/// </summary>
		[DataMember(Name = "login", EmitDefaultValue = false)]
		public string Login { get; set; }

		/// <summary>
		/// Identity provider token
		/// </summary>
		[DataMember(Name = "provider", EmitDefaultValue = false)]
		public string Provider { get; set; }
	}
}
