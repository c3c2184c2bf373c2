/*
 * Defines the abstract base for address payloads in the party contract. Any member typed Address
 * holds one of three registered subclasses, and Kind travels with it so a reader can tell which
 * one a payload carries.
 */
namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;
    using System.Xml.Serialization;
    using BelneTo.Rest.Common.Attributes;

    /// <summary>
    /// KnownType covers the data contract serializer and XmlInclude covers XmlSerializer. Both are
    /// needed before either serializer can read or write a subclass where an Address is declared. A
    /// new subclass missing from either list cannot travel through Address-typed members.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(PostalAddress))]
    [XmlInclude(typeof(ElectronicAddress))]
    [XmlInclude(typeof(TelecommunicationNumber))]
    [System.Runtime.Serialization.KnownType(typeof(PostalAddress))]
    [System.Runtime.Serialization.KnownType(typeof(ElectronicAddress))]
    [System.Runtime.Serialization.KnownType(typeof(TelecommunicationNumber))]
    [System.Runtime.Serialization.DataContractAttribute(Name="address", Namespace="party")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://belneto.rs/party")]
    public abstract class Address
    {
        /// <summary>
        /// Written even when null, unlike the other members, because it has no
        /// EmitDefaultValue=false. ElectronicAddress sets it in its constructor.
        /// </summary>
        [Discriminator]
        [System.Runtime.Serialization.DataMemberAttribute(Name="kind")]
        public string Kind
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="formatted", EmitDefaultValue=false)]
        public string Formatted
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="is-primary", EmitDefaultValue=false)]
        public bool? IsPrimary
        {
            get; set; 
        }
    }
}
