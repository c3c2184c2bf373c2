/*
 * Message topic linking title, group, status, creation and update times, an optional channel id,
 * message and chat flags, and a system user id. It also holds its messages and the channel, group
 * and status objects. The constructor starts the message list empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	/// <summary>
	/// Represents a serialized DialogAPI UserMessages MessageTopic object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "message-topic")]
	public class MessageTopic
	{
		private List<Message> _messages;

		public MessageTopic()
		{
			_messages = new List<Message>();
		}
		#region Public Properties
		[DataMember(Name = "topic-id")]
		public int TopicId { get; set; }

		[DataMember(Name = "title")]
		public string Title { get; set; }

		[DataMember(Name = "group-id")]
		public int GroupId { get; set; }

		[DataMember(Name = "status-id")]
		public int StatusId { get; set; }
		
		[DataMember(Name = "created")]
		public DateTime Created { get; set; }

		/// <summary>
		/// Created and Updated are non-nullable here, unlike Message.Updated, so a topic whose
		/// Updated is never set goes out with DateTime.MinValue.
		/// </summary>
		[DataMember(Name = "updated")]
		public DateTime Updated { get; set; }

		/// <summary>
		/// ProcessingChannelId is nullable here but a plain int on MessageTopicGroup. A topic can
		/// therefore omit its channel, while its group always carries one, as 0 when unset.
		/// </summary>
		[DataMember(Name = "processing-channel-id")]
		public int? ProcessingChannelId { get; set; }

		/// <summary>
		/// This bool? property shares its name with the Message type. In type positions such as
		/// List&lt;Message&gt;, the name still resolves to the type.
		/// </summary>
		[DataMember(Name = "message")]
		public bool? Message { get; set; }

		[DataMember(Name = "chat")]
		public bool? Chat { get; set; }
		
		[DataMember(Name = "system-user-id")]
		public int? SystemUserId { get; set; }
		
		[DataMember(Name = "messages")]
		public List<Message> Messages
		{
			get { return _messages; }
			set { _messages = value; }
		}

		/// <summary>
		/// Each of these objects keeps a list that can contain this topic. Filling both directions
		/// forms a cycle, and no IsReference is set to handle it.
		/// </summary>
		[DataMember(Name = "message-processing-channel")]
		public MessageProcessingChannel MessageProcessingChannel { get; set; }

		[DataMember(Name = "message-topic-group")]
		public MessageTopicGroup MessageTopicGroup { get; set; }

		[DataMember(Name = "message-topic-status")]
		public MessageTopicStatus MessageTopicStatus { get; set; }

		#endregion
	}
}
