/*
 * Extends Party with the data of a legal entity: registered and commercial names, legal structure,
 * purpose, sole-trader flag and date of establishment. Each member added here is omitted when
 * null, and the inherited Party members are serialized with them under the organization contract
 * name.
 */
namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="organization", Namespace="party")]
    public class Organization : Party
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="registered-name", EmitDefaultValue=false)]
        public string RegisteredName
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="commercial-name", EmitDefaultValue=false)]
        public string CommercialName
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="legal-structure", EmitDefaultValue=false)]
        public string LegalStructure
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="organization-purpose", EmitDefaultValue=false)]
        public string OrganizationPurpose
        {
            get; set; 
        }
        /// <summary>
        /// A nullable bool, so it has three states: true, false, and unknown (null, omitted). Only
        /// null is skipped, so an explicit false is still written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="is-sole-trader", EmitDefaultValue=false)]
        public bool? IsSoleTrader
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="established", EmitDefaultValue=false)]
        public DateTime? Established
        {
            get; set; 
        }
    }
}
