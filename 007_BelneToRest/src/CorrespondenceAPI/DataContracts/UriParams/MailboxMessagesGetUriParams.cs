/*
 * Holds the single message id used to fetch one mailbox message.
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
    [DataContract(Name = "mailbox-messages-get-uri-params", Namespace = "correspondence")]
    [Serializable]
    public class MailboxMessagesGetUriParams 
    {

        /// <summary>
        /// The id is omitted when null and is not marked Required, so this type does not catch a
        /// missing id.
        /// </summary>
        [DataMember(Name = "message-id", EmitDefaultValue = false)]
        public string MessageId { get; set; }
    }
}
