/*
 * Attachment type holding its allowed extensions in one string, a status id, the attachments of
 * that type, and its status object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	/// <summary>
	/// Represents a serialized DialogAPI UserMessages MessageAttachmentType object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "message-attachment-type")]
	public class MessageAttachmentType
	{
		private List<MessageAttachment> _messageAttachemnts;

        /// <summary>
        /// Starts the attachment list empty. This holds only on normal construction, not when a
        /// serializer skips constructors.
        /// </summary>
        public MessageAttachmentType()
		{
			_messageAttachemnts = new List<MessageAttachment>();
		}

		#region Public Properties

		[DataMember(Name = "attachment-type-id")]
		public int AttachmentTypeId { get; set; }

		/// <summary>
		/// The extensions are kept as one string; this class neither splits it nor checks its
		/// format.
		/// </summary>
		[DataMember(Name = "attachment-extensions")]
		public string AttachemntExtensions { get; set; }

		[DataMember(Name = "status-id")]
		public int StatusId { get; set; }

		/// <summary>
		/// Each MessageAttachment can point back to this type, so filling both sides forms a cycle.
		/// </summary>
		[DataMember(Name = "message-attachments")]
		public List<MessageAttachment> MessageAttachemnts
		{
			get { return _messageAttachemnts; }
			set { _messageAttachemnts = value; }
		}

		[DataMember(Name = "message-attachments-type-status")]
		public MessageAttachmentTypeStatus MessageAttachmentTypeStatus { get; set; }

		#endregion
	}
}
