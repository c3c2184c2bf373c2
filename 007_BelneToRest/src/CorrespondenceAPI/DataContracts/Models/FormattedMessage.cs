/*
 * Message content made of a title, a MessageBody and a list of Attachment objects. Communication,
 * MailboxMessage and InitiatePreparedCommunicationCommand all embed it.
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
    [DataContract(Name = "formatted-message", Namespace = "correspondence")]
    [Serializable]
    public class FormattedMessage 
    {

        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }

        [DataMember(Name = "body", EmitDefaultValue = false)]
        public MessageBody Body { get; set; }

        /// <summary>
        /// A null list is omitted. Each Attachment in the list still writes its Content even when
        /// that value is null.
        /// </summary>
        [DataMember(Name = "attachments", EmitDefaultValue = false)]
        public List<Attachment> Attachments { get; set; }
    }
}
