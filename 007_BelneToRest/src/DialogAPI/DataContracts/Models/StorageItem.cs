/*
 * Data contract for one stored item: an id, a string value, and creation and change times. Every
 * member sets EmitDefaultValue false, so null strings, a null DateModified and a DateCreated left
 * at DateTime.MinValue are left out of the output.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
	/// <summary>
	/// Represents a serialized DialogAPI StorageItem object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "storage-item")]
	public class StorageItem
	{
		#region Public Properties

		[DataMember(Name = "item-id", EmitDefaultValue = false)]
		public string ItemId { get; set; }

		[DataMember(Name = "value", EmitDefaultValue = false)]
		public string Value { get; set; }

		[DataMember(Name = "date-created", EmitDefaultValue = false)]
		public DateTime DateCreated { get; set; }

		[DataMember(Name = "date-modified", EmitDefaultValue = false)]
		public DateTime? DateModified { get; set; }

		#endregion
	}
}
