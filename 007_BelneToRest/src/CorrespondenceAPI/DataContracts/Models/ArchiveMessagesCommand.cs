/*
 * Request body for archiving mailbox messages: an optional cutoff time, an unread flag, a folder
 * list and a message-id list. Every member is nullable and is left out of the output when null.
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
    [DataContract(Name = "archive-messages-command", Namespace = "correspondence")]
    [Serializable]
    public class ArchiveMessagesCommand 
    {

        [DataMember(Name = "older-than", EmitDefaultValue = false)]
        public DateTime? OlderThan { get; set; }

        [DataMember(Name = "archive-unread", EmitDefaultValue = false)]
        public bool? ArchiveUnread { get; set; }

        [DataMember(Name = "folders", EmitDefaultValue = false)]
        public List<string> Folders { get; set; }

        /// <summary>
        /// A null list is omitted, but an empty list is still written, as an empty element or
        /// array.
        /// </summary>
        [DataMember(Name = "message-ids", EmitDefaultValue = false)]
        public List<string> MessageIds { get; set; }
    }
}
