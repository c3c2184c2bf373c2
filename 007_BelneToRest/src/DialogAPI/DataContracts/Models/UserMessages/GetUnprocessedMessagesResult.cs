/*
 * Row for one unprocessed user message: its id, creation time, text, topic, user id, personal id,
 * and an attachment indicator.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages 
{
    /// <summary>
    /// Represents a serialized DialogAPI UserMessages GetUnprocessedMessagesResult object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "get-unprocessed-messages-result")]
    public class GetUnprocessedMessagesResult
    {
        #region Public Properties

        /// <summary>
        /// MsgId uses the wire name "message-id", the same as on Message. Here it is a non-nullable
        /// long, so an unset id is written as 0.
        /// </summary>
        [DataMember(Name = "message-id")]
        public long MsgId { get; set; }

        [DataMember(Name = "created")]
        public DateTime Created { get; set; }

        [DataMember(Name = "message-text")]
        public String MessageText { get; set; }

        [DataMember(Name = "topic-id")]
        public int TopicId { get; set; }

        [DataMember(Name = "user-id")]
        public string UserId { get; set; }

		[DataMember(Name = "personal-id")]
		public string PersonalID { get; set; }

		/// <summary>
		/// HasAttachments is an int rather than a bool. Nothing here restricts it to 0 or 1.
		/// </summary>
		[DataMember(Name = "has-attachments")]
		public int HasAttachments { get; set; }

		#endregion
	}
}
