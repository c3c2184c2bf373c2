/*
 * Request body for starting a communication: the target Contact, a message kind, a data string, a
 * template name, to-channel and from-channel strings, a priority and an expiry time. No member is
 * marked Required, and each one is omitted when null.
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
    [DataContract(Name = "initiate-communication-command", Namespace = "correspondence")]
    [Serializable]
    public class InitiateCommunicationCommand 
    {

        [DataMember(Name = "contact", EmitDefaultValue = false)]
        public Contact Contact { get; set; }

        [DataMember(Name = "message-kind", EmitDefaultValue = false)]
        public string MessageKind { get; set; }

        /// <summary>
        /// Data and Template are plain strings. The contract carries them as text and neither
        /// parses nor checks them.
        /// </summary>
        [DataMember(Name = "data", EmitDefaultValue = false)]
        public string Data { get; set; }

        [DataMember(Name = "template", EmitDefaultValue = false)]
        public string Template { get; set; }

        [DataMember(Name = "to-channel", EmitDefaultValue = false)]
        public string ToChannel { get; set; }

        [DataMember(Name = "from-channel", EmitDefaultValue = false)]
        public string FromChannel { get; set; }

        [DataMember(Name = "priority", EmitDefaultValue = false)]
        public string Priority { get; set; }

        [DataMember(Name = "expires", EmitDefaultValue = false)]
        public DateTime? Expires { get; set; }
    }
}
