/*
 * Describes one file attached to a message: its content type, its name, a content-url string and
 * the raw bytes.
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
    [DataContract(Name = "attachment", Namespace = "correspondence")]
    [Serializable]
    public class Attachment 
    {

        [DataMember(Name = "content-type", EmitDefaultValue = false)]
        public string ContentType { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "content-url", EmitDefaultValue = false)]
        public string ContentUrl { get; set; }

        /// <summary>
        /// This member lacks EmitDefaultValue=false, so a null Content is still written as an
        /// explicit null or nil value. Non-null bytes are written as base64 text.
        /// </summary>
        [DataMember(Name = "content")]
        public byte[] Content { get; set; }
    }
}
