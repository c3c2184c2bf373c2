/*
 * Data contract for a system message, keyed by id and language, with an optional validity window.
 * Null members are omitted on output because EmitDefaultValue is false.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
	/// <summary>
	/// Represents a serialized DialogAPI SystemMessage object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "system-message")]
	public class SystemMessage
	{
		#region Public Properties

		[DataMember(Name = "system-message-id", EmitDefaultValue = false)]
		public string SystemMessageId { get; set; }

		[DataMember(Name = "language-id", EmitDefaultValue = false)]
		public string LanguageId { get; set; }

		/// <summary>
		/// ValidFrom and ValidTo are nullable, so a missing bound stays null instead of becoming
		/// DateTime.MinValue. Nothing here checks that ValidFrom comes before ValidTo.
		/// </summary>
		[DataMember(Name = "valid-from", EmitDefaultValue = false)]
		public DateTime? ValidFrom { get; set; }

		[DataMember(Name = "valid-to", EmitDefaultValue = false)]
		public DateTime? ValidTo { get; set; }

		#endregion
	}
}
