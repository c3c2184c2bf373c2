/*
 * Request body for creating a user. It carries identity, credential, contact and hint-picture data
 * as plain strings under hyphenated wire names such as "customer-number".
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// Every member is a nullable string with EmitDefaultValue off, so a client may send any subset
	/// of fields and null ones vanish from the payload. None is marked IsRequired, so
	/// deserialization itself rejects no missing field.
	/// </summary>
	[Serializable]
	[DataContract(Name="register-user-command", Namespace="identity")]
	public class RegisterUserCommand
	{
		/// <summary>
		/// customer-number
		/// </summary>
		[DataMember(Name = "customer-number", EmitDefaultValue = false)]
		public string CustomerNumber { get; set; }

		/// <summary>
		/// first-name
		/// </summary>
		[DataMember(Name = "first-name", EmitDefaultValue = false)]
		public string FirstName { get; set; }

		/// <summary>
		/// last-name
		/// </summary>
		[DataMember(Name = "last-name", EmitDefaultValue = false)]
		public string LastName { get; set; }

		/// <summary>
		/// username
		/// </summary>
		[DataMember(Name = "username", EmitDefaultValue = false)]
		public string Username { get; set; }

		/// <summary>
		/// password
		/// </summary>
		[DataMember(Name = "password", EmitDefaultValue = false)]
		public string Password { get; set; }

		/// <summary>
		/// email
		/// </summary>
		[DataMember(Name = "email", EmitDefaultValue = false)]
		public string Email { get; set; }

		/// <summary>
		/// phone-number
		/// </summary>
		[DataMember(Name = "phone-number", EmitDefaultValue = false)]
		public string PhoneNumber { get; set; }

		/// <summary>
		/// hint-picture-url
		/// </summary>
		[DataMember(Name = "hint-picture-url", EmitDefaultValue = false)]
		public string HintPictureUrl { get; set; }
	}
}
