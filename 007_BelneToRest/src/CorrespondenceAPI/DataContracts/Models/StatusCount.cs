using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.Models
{
    /// <summary>
    /// DataContract of StatusCount
    /// </summary>
    [DataContract(Name = "status-count", Namespace = "correspondence")]
    [Serializable]
    public class StatusCount
    {
        /// <summary>
        /// The direction of the messages.
        /// </summary>
        [DataMember(Name = "direction")]
        public string Direction { get; set; }

        /// <summary>
        /// The total number of messages.
        /// </summary>
        [DataMember(Name = "count")]
        public int? TotalCount { get; set; }

        /// <summary>
        /// The number of read messages.
        /// </summary>
        [DataMember(Name = "read-messages-count")]
        public int ReadMessagesCount { get; set; }

        /// <summary>
        /// The number of urgent read messages.
        /// </summary>
        [DataMember(Name = "urgent-read-messages-count")]
        public int UrgentReadMessagesCount { get; set; }

        /// <summary>
        /// The number of unread messages.
        /// </summary>
        [DataMember(Name = "unread-messages-count")]
        public int UnreadMessagesCount { get; set; }

        /// <summary>
        /// The number of urgent unread messages.
        /// </summary>
        [DataMember(Name = "urgent-unread-messages-count")]
        public int UrgentUnreadMessagesCount { get; set; }

        /// <summary>
        /// The number of archived messages.
        /// </summary>
        [DataMember(Name = "archived-messages-count")]
        public int ArchivedMessagesCount { get; set; }
    }
}
