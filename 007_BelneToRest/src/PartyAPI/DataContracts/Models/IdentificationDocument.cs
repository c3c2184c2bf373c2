/*
 * Describes one identification document of a party: its kind, serial number, issue and expiry
 * dates, status, issuing details and a link to its content. Individual holds a list of these, and
 * every member is dropped from the output when null.
 */
namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;
    using BelneTo.Rest.Common.Attributes;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="identification-document", Namespace="party")]
    public class IdentificationDocument
    {
        /// <summary>
        /// Marked with the Discriminator attribute like the other Kind members of this contract,
        /// and omitted when null.
        /// </summary>
        [Discriminator]
        [System.Runtime.Serialization.DataMemberAttribute(Name="kind", EmitDefaultValue=false)]
        public string Kind
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="serial-number", EmitDefaultValue=false)]
        public string SerialNumber
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="issued", EmitDefaultValue=false)]
        public DateTime? Issued
        {
            get; set; 
        }
        /// <summary>
        /// Issued and ValidUntil are independent nullable dates; nothing here checks that
        /// ValidUntil falls after Issued.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="valid-until", EmitDefaultValue=false)]
        public DateTime? ValidUntil
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="status", EmitDefaultValue=false)]
        public string Status
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="place-of-issue", EmitDefaultValue=false)]
        public string PlaceOfIssue
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="issuing-authority", EmitDefaultValue=false)]
        public string IssuingAuthority
        {
            get; set; 
        }
        /// <summary>
        /// A plain string; no URL format is checked here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="content-url", EmitDefaultValue=false)]
        public string ContentUrl
        {
            get; set; 
        }
    }
}
