/*
 * Request body for marking a mailbox message read, carrying a status code and a status
 * description. It has no message-id member; MailboxMessagesMarkAsReadUriParams holds one.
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
    [DataContract(Name = "mark-as-read-command", Namespace = "correspondence")]
    [Serializable]
    public class MarkAsReadCommand 
    {

        /// <summary>
        /// Both strings are omitted when null, so a command with neither set serializes as empty.
        /// </summary>
        [DataMember(Name = "status-code", EmitDefaultValue = false)]
        public string StatusCode { get; set; }

        [DataMember(Name = "status-description", EmitDefaultValue = false)]
        public string StatusDescription { get; set; }
    }
}
