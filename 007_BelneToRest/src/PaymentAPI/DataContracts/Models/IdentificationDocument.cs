/*
 * Describes an identity document: its kind, serial number, issue and expiry dates, status, place
 * and authority of issue, and the location of its content. It uses the party contract and XML
 * namespaces rather than payment, so it serializes under those names even though its C# namespace
 * belongs to the payment API.
 */
#pragma warning disable CS1591

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    using System = global::System;
    using Linq = global::System.Linq;
    using Collections = global::System.Collections.Generic;
    using Serialization = global::System.Runtime.Serialization;
    using Text = global::System.Text;
    using IO = global::System.IO;
    using Net = global::System.Net;
    using Http = global::System.Net.Http;
    using Xml = global::System.Xml.Serialization;



    /// <summary>
    /// identification-document
    /// </summary>
    [Serialization.DataContract(Name="identification-document", Namespace="party")]
    [Xml.XmlRoot(Namespace="http://vendor.example/party")]
    [System.Serializable]
    public partial class IdentificationDocument 
    {
        [Serialization::DataMember(Name="kind", EmitDefaultValue=false)]
        public string Kind { get; set; }
        
        [Serialization::DataMember(Name="serial-number", EmitDefaultValue=false)]
        public string SerialNumber { get; set; }
        
        /// <summary>
        /// Both dates are nullable and omitted when unset, so a document with no known expiry
        /// simply has no valid-until element.
        /// </summary>
        [Serialization::DataMember(Name="issued", EmitDefaultValue=false)]
        public System.DateTime? Issued { get; set; }
        
        [Serialization::DataMember(Name="valid-until", EmitDefaultValue=false)]
        public System.DateTime? ValidUntil { get; set; }
        
        [Serialization::DataMember(Name="status", EmitDefaultValue=false)]
        public string Status { get; set; }
        
        /// <summary>
        /// The place of issue appears twice, once as a code and once as free text, and each is
        /// optional on its own.
        /// </summary>
        [Serialization::DataMember(Name="place-of-issue-code", EmitDefaultValue=false)]
        public string PlaceOfIssueCode { get; set; }
        
        [Serialization::DataMember(Name="place-of-issue", EmitDefaultValue=false)]
        public string PlaceOfIssue { get; set; }
        
        [Serialization::DataMember(Name="issuing-authority", EmitDefaultValue=false)]
        public string IssuingAuthority { get; set; }
        
        /// <summary>
        /// Holds the location of the document content as a plain string; nothing here checks that
        /// it is a well-formed URL.
        /// </summary>
        [Serialization::DataMember(Name="content-url", EmitDefaultValue=false)]
        public string ContentUrl { get; set; }

    }

}

#pragma warning restore 1591
