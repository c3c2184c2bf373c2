/*
 * Pairs an identification number with its kind. Both are omitted when null, and the Kind member
 * carries the Discriminator attribute.
 */
namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;
    using BelneTo.Rest.Common.Attributes;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="identification-number", Namespace="party")]
    public class IdentificationNumber
    {
        /// <summary>
        /// Kept as a string, so leading zeros and separators survive unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="number", EmitDefaultValue=false)]
        public string Number
        {
            get; set; 
        }
        [Discriminator]
        [System.Runtime.Serialization.DataMemberAttribute(Name="kind", EmitDefaultValue=false)]
        public string Kind
        {
            get; set; 
        }
    }
}
