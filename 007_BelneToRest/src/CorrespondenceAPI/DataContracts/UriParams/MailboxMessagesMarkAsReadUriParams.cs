/*
 * Holds the id of the mailbox message to mark read. The status values travel separately in
 * MarkAsReadCommand.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams
{
    [DataContract(Name = "mailbox-messages-mark-as-read-uri-params", Namespace = "correspondence")]
    [Serializable]
    public class MailboxMessagesMarkAsReadUriParams 
    {

        /// <summary>
        /// The id is omitted when null, and nothing in this type requires it to be set.
        /// </summary>
        [DataMember(Name = "message-id", EmitDefaultValue = false)]
        public string MessageId { get; set; }
    }
}
