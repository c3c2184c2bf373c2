/*
 * Read model for one communication: its id, the Contact it targets, the created, sent and expires
 * times, status, kind and priority strings, a retry counter and the FormattedMessage content.
 * Every member is omitted when null, so a partly filled instance writes only the fields that are
 * set. CommunicationList carries these as its items.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.Models
{
    /// <summary>
    /// No member sets an Order, so DataContractSerializer writes members alphabetically by Name:
    /// communication-id, contact, created, customer-number, expires, message, message-kind,
    /// priority, retry-count, sent, status. It reads XML expecting that same order.
    /// </summary>
    [DataContract(Name = "communication", Namespace = "correspondence")]
    [Serializable]
    public class Communication 
    {

        [DataMember(Name = "communication-id", EmitDefaultValue = false)]
        public string CommunicationId { get; set; }

        [DataMember(Name = "contact", EmitDefaultValue = false)]
        public Contact Contact { get; set; }

        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "sent", EmitDefaultValue = false)]
        public DateTime? Sent { get; set; }

        [DataMember(Name = "expires", EmitDefaultValue = false)]
        public DateTime? Expires { get; set; }

        [DataMember(Name = "message-kind", EmitDefaultValue = false)]
        public string MessageKind { get; set; }

        [DataMember(Name = "priority", EmitDefaultValue = false)]
        public string Priority { get; set; }

        /// <summary>
        /// The count is nullable so that an unset count is omitted. A count of 0 differs from null
        /// and is still written.
        /// </summary>
        [DataMember(Name = "retry-count", EmitDefaultValue = false)]
        public int? RetryCount { get; set; }

        [DataMember(Name = "message", EmitDefaultValue = false)]
        public FormattedMessage Message { get; set; }
    }
}
