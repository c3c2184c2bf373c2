/*
 * Status record for attachment types: an id, a description, an active flag, and the types in this
 * status. The constructor starts that list empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	/// <summary>
	/// Represents a serialized DialogAPI UserMessages MessageAttachmentTypeStatus object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "message-attachment-type-status")]
	public class MessageAttachmentTypeStatus
	{
		private List<MessageAttachmentType> _messageAttachmentTypes;

		public MessageAttachmentTypeStatus()
		{
			_messageAttachmentTypes = new List<MessageAttachmentType>();
		}
		#region Public Properties

		[DataMember(Name = "status-id")]
		public int StatusId { get; set; }

		[DataMember(Name = "description")]
		public string Description { get; set; }

		/// <summary>
		/// IsActive is a non-nullable bool here, unlike the nullable flag on MessageTopicStatus, so
		/// an unset value goes out as false.
		/// </summary>
		[DataMember(Name = "is-active")]
		public bool IsActive { get; set; }

		/// <summary>
		/// MessageAttachmentType points back through MessageAttachmentTypeStatus, so setting both
		/// sides forms a cycle.
		/// </summary>
		[DataMember(Name = "message-attachment-types")]
		public List<MessageAttachmentType> MessageAttachmentTypes
		{
			get { return _messageAttachmentTypes; }
			set { _messageAttachmentTypes = value; }
		}

		#endregion
	}
}
