/*
 * Attachment contract: title, raw bytes, type id, its own id and the owning message id, with
 * optional Message and MessageAttachmentType objects. No namespace is set, so the contract uses
 * the default derived from the CLR namespace.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	/// <summary>
	/// Represents a serialized DialogAPI UserMessages MessageAttachment object.
	/// </summary>
	[Serializable]
	[DataContract(Name = "message-attachment")]
	public class MessageAttachment
	{
		#region Public Properties
		[DataMember(Name = "attachment-title")]
		public string AttachmentTitle { get; set; }

		[DataMember(Name = "attachment")]
		public byte[] Attachment { get; set; }

		[DataMember(Name = "attachment-type-id")]
		public int AttachmentTypeId { get; set; }

		[DataMember(Name = "attachment-id")]
		public long AttachmentId { get; set; }

		[DataMember(Name = "message-id")]
		public long MessageId { get; set; }

		/// <summary>
		/// Message and MessageAttachmentType each keep a list of attachments. Setting these
		/// back-references while those lists hold this attachment forms a cycle.
		/// </summary>
		[DataMember(Name = "message")]
		public Message Message { get; set; }

		[DataMember(Name = "message-attachment-type")]
		public MessageAttachmentType MessageAttachmentType { get; set; }

		#endregion
	}
}
