/*
 * Request body for starting a communication whose content is already prepared. It repeats most
 * Communication fields (contact, customer number, created and expiry times, status, kind,
 * priority, retries, message) and adds message data and a template name. Unlike Communication, it
 * has no communication-id member.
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
    [DataContract(Name = "initiate-prepared-communication-command", Namespace = "correspondence")]
    [Serializable]
    public class InitiatePreparedCommunicationCommand 
    {

        /// <summary>
        /// No member sets EmitDefaultValue=false, so every unset member is written as an explicit
        /// null or nil. For example, a command with only Contact filled still writes ten other
        /// entries with null values.
        /// </summary>
        [DataMember(Name = "contact")]
        public Contact Contact { get; set; }

        [DataMember(Name = "customer-number")]
        public string CustomerNumber { get; set; }

        [DataMember(Name = "created")]
        public DateTime? Created { get; set; }

        [DataMember(Name = "status")]
        public string Status { get; set; }

        [DataMember(Name = "expires")]
        public DateTime? Expires { get; set; }

        [DataMember(Name = "message-kind")]
        public string MessageKind { get; set; }

        [DataMember(Name = "priority")]
        public string Priority { get; set; }

        [DataMember(Name = "retry-count")]
        public int? RetryCount { get; set; }

        [DataMember(Name = "message")]
        public FormattedMessage Message { get; set; }

        [DataMember(Name = "message-data")]
        public string MessageData { get; set; }

        [DataMember(Name = "template")]
        public string Template { get; set; }
    }
}
