/*
 * Message status with a description, two flags named ProcessingStatus and UserStatus, and the
 * messages in that status. The constructor starts the list empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	/// <summary>
	/// Represents a serialized DialogAPI UserMessages MessageStatus object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "message-status")]
	public class MessageStatus
	{
		private List<Message> _messages;

		public MessageStatus()
		{
			_messages = new List<Message>();
		}
		#region Public Properties

		[DataMember(Name = "status-id")]
		public int StatusId { get; set; }

		[DataMember(Name = "status-description")]
		public string StatusDescription { get; set; }

		/// <summary>
		/// Both flags are non-nullable bools, so an unset flag is written as false rather than
		/// omitted.
		/// </summary>
		[DataMember(Name = "processing-status")]
		public bool ProcessingStatus { get; set; }

		[DataMember(Name = "user-status")]
		public bool UserStatus { get; set; }

		/// <summary>
		/// Message.MessageStatus points back here, so filling both sides forms a cycle.
		/// </summary>
		[DataMember(Name = "messages")]
		public List<Message> Messages
		{
			get { return _messages; }
			set { _messages = value; }
		}

		#endregion
	}
}
