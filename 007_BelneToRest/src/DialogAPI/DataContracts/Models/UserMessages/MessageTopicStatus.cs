/*
 * Status record for topics: an id, a description, a nullable active flag, and the topics in this
 * status. The constructor starts that list empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	/// <summary>
	/// Represents a serialized DialogAPI UserMessages MessageTopicStatus object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "message-topic-status")]
	public class MessageTopicStatus
	{
		private List<MessageTopic> _messageTopics;

		public MessageTopicStatus()
		{
			_messageTopics = new List<MessageTopic>();
		}
		#region Public Properties

		[DataMember(Name = "status-id")]
		public int StatusId { get; set; }

		[DataMember(Name = "description")]
		public string Description { get; set; }

		/// <summary>
		/// IsActive is nullable, so it can be true, false or unknown. A null value is written out
		/// as null, because EmitDefaultValue is not turned off.
		/// </summary>
		[DataMember(Name = "is-active")]
		public bool? IsActive { get; set; }

		/// <summary>
		/// MessageTopic.MessageTopicStatus points back here, so filling both sides forms a cycle.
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
