/*
 * Describes a contact point: usage, kind and details strings, an optional ContactPreference and a
 * uri string. It is embedded in Communication and in both initiate commands.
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
    [DataContract(Name = "contact", Namespace = "correspondence")]
    [Serializable]
    public class Contact 
    {

        [DataMember(Name = "usage", EmitDefaultValue = false)]
        public string Usage { get; set; }

        [Discriminator]
        [DataMember(Name = "kind", EmitDefaultValue = false)]
        public string Kind { get; set; }

        [DataMember(Name = "details", EmitDefaultValue = false)]
        public string Details { get; set; }

        /// <summary>
        /// The nested preference is omitted when null, so a contact can be sent without any
        /// preferences attached.
        /// </summary>
        [DataMember(Name = "contact-preference", EmitDefaultValue = false)]
        public ContactPreference ContactPreference { get; set; }

        [DataMember(Name = "uri", EmitDefaultValue = false)]
        public string Uri { get; set; }
    }
}
