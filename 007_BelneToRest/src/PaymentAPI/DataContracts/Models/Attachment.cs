/*
 * Describes a file attached to a cross-border transfer, using the attachment data contract with
 * kebab-case keys such as content-type and content-url.
 */
using System;
using System.Runtime.Serialization;


using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    [Serializable]
    [DataContract (Name = "attachment", Namespace = "payment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class Attachment
    {
        [DataMember(Name="content-type", EmitDefaultValue=false)]    public string ContentType { get; set; }
        [DataMember(Name="name", EmitDefaultValue=false)]    public string Name { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]    public string Id { get; set; }
        /// <summary>
        /// The class carries only a reference to the content, never the bytes. Each member is a
        /// string that is dropped from output when null, and no member's format is checked here.
        /// </summary>
        [DataMember(Name="content-url", EmitDefaultValue=false)]    public string ContentUrl { get; set; }
    }
}
