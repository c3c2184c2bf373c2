using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	/// <summary>
	/// Lookup keys for finding a user. Each is optional and is omitted when null.
	/// </summary>
	[Serializable]
	[DataContract(Name = "users-find-uri-params", Namespace ="identity")]
	public class UsersFindUriParams
	{
		/// <summary>
		/// The e-mail address of the user to be found
		/// </summary>
		[DataMember(Name = "email", EmitDefaultValue = false)]
		public string Email { get; set; }

		/// <summary>
		/// The phone number of the user to be found
		/// </summary>
		[DataMember(Name = "phone-number", EmitDefaultValue = false)]
		public string PhoneNumber { get; set; }

		/// <summary>
		/// The customer number of the user to be found
		/// </summary>
		[DataMember(Name = "customer", EmitDefaultValue = false)]
		public string Customer { get; set; }

		/// <summary>
		/// The login string of the user to be found
		/// </summary>
		[DataMember(Name = "login", EmitDefaultValue = false)]
		public string Login { get; set; }
	}
}
