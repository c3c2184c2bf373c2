/*
 * The body of a FormattedMessage: content text plus a content-type string that describes it.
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
    [DataContract(Name = "message-body", Namespace = "correspondence")]
    [Serializable]
    public class MessageBody 
    {

        [DataMember(Name = "content-type", EmitDefaultValue = false)]
        public string ContentType { get; set; }

        /// <summary>
        /// Omitted when null. The body holds text here, while Attachment.Content holds raw bytes.
        /// </summary>
        [DataMember(Name = "content", EmitDefaultValue = false)]
        public string Content { get; set; }
    }
}
