/*
 * Result row for one message attachment: its id, title and raw bytes. The contract sets no
 * namespace, so it uses the default derived from the CLR namespace rather than "dialog".
 */
using System;
using System.Runtime.Serialization;
namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	[Serializable]
	[DataContract(Name = "get-message-attachments-result")]
	public class GetMessageAttachmentsResult
    {
		#region Public Properties

		[DataMember(Name = "attachment-id")]
		public long AttachmentId { get; set; }

		[DataMember(Name = "attachment-title")]
		public string AttachmentTitle { get; set; }

		[DataMember(Name = "attachment")]
		public byte[] Attachment { get; set; }

		#endregion
	}
}
