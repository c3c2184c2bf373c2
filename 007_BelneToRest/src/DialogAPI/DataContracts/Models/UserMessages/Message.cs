/*
 * Central user-message contract. Each message carries its own fields plus links to its
 * conversation messages, Message2, a status, a topic and attachments. The constructor gives the
 * two lists and AttachmentTitle non-null starting values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	/// <summary>
	/// Represents a serialized DialogAPI UserMessages Message object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "message")]
	public class Message
    {
		/// <summary>
		/// These are the backing fields for the three members the constructor fills. Their setters
		/// assign straight through, so null can still be stored later.
		/// </summary>
		private List<Message> _conversationMessages;
		private List<MessageAttachment> _messageAttachemnts;
		private string _attachmentTitle;

		/// <summary>
		/// Runs only on normal construction. A serializer that bypasses constructors, as
		/// DataContractSerializer does, leaves these fields null when the matching elements are
		/// missing from the payload.
		/// </summary>
		public Message()
		{
			_conversationMessages = new List<Message>();
			_messageAttachemnts = new List<MessageAttachment>();
			_attachmentTitle = "";
		}
        #region Public Properties
        [DataMember(Name = "created")]
		public DateTime Created { get; set; }

		[DataMember(Name = "user-id")]
		public string UserId { get; set; }

		[DataMember(Name = "topic-id")]
		public int TopicId { get; set; }

		[DataMember(Name = "message-text")]
		public string MessageText { get; set; }

		[DataMember(Name = "updated")]
		public DateTime? Updated { get; set; }

		[DataMember(Name = "valid-to")]
		public DateTime? ValidTo { get; set; }

		[DataMember(Name = "agent-id")]
		public string AgentId { get; set; }

		[DataMember(Name = "agent-name")]
		public string AgentName { get; set; }

		/// <summary>
		/// StatusId and StateId are separate ints. StatusId mirrors MessageStatus.StatusId when
		/// both are set, though nothing here enforces that.
		/// </summary>
		[DataMember(Name = "status-id")]
		public int StatusId { get; set; }

		/// <summary>
		/// MsgId and RefId are nullable longs, so a message can be written with no id at all.
		/// </summary>
		[DataMember(Name = "message-id")]
		public long? MsgId { get; set; }

		[DataMember(Name = "reference-id")]
		public long? RefId { get; set; }

		[DataMember(Name = "state-id")]
		public int StateId { get; set; }

		/// <summary>
		/// Message contains a list of Message, so nesting depth is set only by the data supplied.
		/// </summary>
		[DataMember(Name = "conversation-messages")]
		public List<Message> ConversationMessages
		{
			get { return _conversationMessages; }
			set { _conversationMessages = value; }
		}

		[DataMember(Name = "message-2")]
		public Message Message2 { get; set; }

		/// <summary>
		/// MessageStatus and MessageTopic each hold a Messages list. Filling both directions
		/// creates a cycle, and since no IsReference is set, such a graph needs reference tracking
		/// to be serialized.
		/// </summary>
		[DataMember(Name = "message-status")]
		public MessageStatus MessageStatus { get; set; }

		[DataMember(Name = "message-topic")]
		public MessageTopic MessageTopic { get; set; }

		[DataMember(Name = "message-attachments")]
		public List<MessageAttachment> MessageAttachemnts
		{
			get { return _messageAttachemnts; }
			set { _messageAttachemnts = value; }
		}

		/// <summary>
		/// The wire name is spelled "last-message-int-thread", and payloads must use exactly that
		/// element name.
		/// </summary>
		[DataMember(Name = "last-message-int-thread")]
		public bool? LastMessageInThread { get; set; }

		[DataMember(Name = "attachment-title")]
		public string AttachmentTitle
		{
			get { return _attachmentTitle; }
			set { _attachmentTitle = value; }
		}

		#endregion
	}
}
