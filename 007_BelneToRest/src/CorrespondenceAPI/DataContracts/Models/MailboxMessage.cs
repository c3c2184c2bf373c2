/*
 * One message in a customer's mailbox. It holds the message, customer and sender ids, a recipients
 * list, direction, read, archived and urgent flags, the received time, status, folder, kind,
 * urgency and category strings, an attachments flag and the FormattedMessage itself.
 * MailboxMessageList pages these. Members differ in how they handle null: some are always written,
 * others are dropped when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.Models
{
    [DataContract(Name = "mailbox-message", Namespace = "correspondence")]
    [Serializable]
    public class MailboxMessage 
    {

        /// <summary>
        /// message-id, received and every member from status onward are dropped when null.
        /// customer-number through is-urgent are written even when unset.
        /// </summary>
        [DataMember(Name = "message-id", EmitDefaultValue = false)]
        public string MessageId { get; set; }

        [DataMember(Name = "customer-number")]
        public string CustomerNumber { get; set; }

        [DataMember(Name = "sender-id")]
        public string SenderId { get; set; }

        [DataMember(Name = "recipients")]
        public List<string> Recipients { get; set; }

        [DataMember(Name = "direction")]
        public string Direction { get; set; }

        /// <summary>
        /// Each of these bool? flags travels in three states: true, false, and null, which appears
        /// as an explicit null or nil because omission is not enabled for them.
        /// </summary>
        [DataMember(Name = "is-read")]
        public bool? IsRead { get; set; }

        [DataMember(Name = "is-archived")]
        public bool? IsArchived { get; set; }

        [DataMember(Name = "is-urgent")]
        public bool? IsUrgent { get; set; }

        [DataMember(Name = "received", EmitDefaultValue = false)]
        public DateTime? Received { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "mailbox-folder", EmitDefaultValue = false)]
        public string MailboxFolder { get; set; }

        [DataMember(Name = "message-kind", EmitDefaultValue = false)]
        public string MessageKind { get; set; }

        [DataMember(Name = "urgency", EmitDefaultValue = false)]
        public string Urgency { get; set; }

        [DataMember(Name = "message", EmitDefaultValue = false)]
        public FormattedMessage Message { get; set; }

        [DataMember(Name = "message-category", EmitDefaultValue = false)]
        public string MessageCategory { get; set; }

        /// <summary>
        /// This flag is stored apart from Message.Attachments, and nothing in this type keeps the
        /// two in agreement.
        /// </summary>
        [DataMember(Name = "has-attachments", EmitDefaultValue = false)]
        public bool? HasAttachments { get; set; }
    }
}
