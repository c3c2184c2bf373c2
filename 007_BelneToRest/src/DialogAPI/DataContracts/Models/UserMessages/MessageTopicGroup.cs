/*
 * Topic group with a channel id, a description, the channel object, and its topics. The
 * constructor starts the topic list empty. No namespace is set, so the contract uses the default
 * derived from the CLR namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	/// <summary>
	/// Represents a serialized DialogAPI UserMessages MessageTopicGroup object.
	/// </summary>
	[Serializable]
	[DataContract(Name = "message-topic-group")]
	public class MessageTopicGroup
	{
		private List<MessageTopic> _messageTopics;

		public MessageTopicGroup()
		{
			_messageTopics = new List<MessageTopic>();
		}
		#region Public Properties
		[DataMember(Name = "group-id")]
		public int GroupId { get; set; }

		/// <summary>
		/// ProcessingChannelId repeats MessageProcessingChannel.ProcessingChannelId when the object
		/// is set. Nothing here keeps the two in step.
		/// </summary>
		[DataMember(Name = "processing-channel-id")]
		public int ProcessingChannelId { get; set; }

		[DataMember(Name = "group-description")]
		public string GroupDescription { get; set; }

		[DataMember(Name = "message-processing-channel")]
		public MessageProcessingChannel MessageProcessingChannel { get; set; }

		/// <summary>
		/// MessageTopic.MessageTopicGroup points back here, so filling both sides forms a cycle.
		/// </summary>
		[DataMember(Name = "message-topics")]
		public List<MessageTopic> MessageTopics
		{
			get { return _messageTopics; }
			set { _messageTopics = value; }
		}

		#endregion
	}
}
