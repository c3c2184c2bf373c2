/*
 * Processing channel with an id, a description, and the topic groups routed to it. The constructor
 * starts that list empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	/// <summary>
	/// Represents a serialized DialogAPI UserMessages MessageProcessingChannel object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "message-processing-channel")]
	public class MessageProcessingChannel
	{
		private List<MessageTopicGroup> _messageTopicGroups;

		/// <summary>
		/// This list default applies only on normal construction. A constructor-skipping serializer
		/// leaves the field null when the element is absent.
		/// </summary>
		public MessageProcessingChannel()
		{
			_messageTopicGroups = new List<MessageTopicGroup>();
		}
		#region Public Properties

		[DataMember(Name = "processing-channel-id")]
		public int ProcessingChannelId { get; set; }

		[DataMember(Name = "description")]
		public string Description { get; set; }

		/// <summary>
		/// MessageTopicGroup.MessageProcessingChannel points back here, so filling both sides forms
		/// a cycle.
		/// </summary>
		[DataMember(Name = "message-topic-groups")]
		public List<MessageTopicGroup> MessageTopicGroups
		{
			get { return _messageTopicGroups; }
			set { _messageTopicGroups = value; }
		}

		#endregion
	}
}
