/*
 * Describes one way of reaching a party: an id, a method, a usage, an address and contact
 * preferences. Each member is omitted from the output when null.
 */
namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;
    using BelneTo.Rest.Common.Attributes;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="contact-point", Namespace="party")]
    public class ContactPoint
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="id", EmitDefaultValue=false)]
        public string Id
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="method", EmitDefaultValue=false)]
        public string Method
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="usage", EmitDefaultValue=false)]
        public string Usage
        {
            get; set; 
        }
        /// <summary>
        /// Declared as the abstract Address, so the serializer depends on the KnownType and
        /// XmlInclude lists on Address to choose the concrete subclass. A subclass not listed there
        /// cannot be read into this member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="address", EmitDefaultValue=false)]
        public Address Address { get; set; } /* Ref:Address */
        [System.Runtime.Serialization.DataMemberAttribute(Name="contact-preference", EmitDefaultValue=false)]
        public ContactPreference ContactPreference { get; set; } /* Ref:ContactPreference */
    }
}
