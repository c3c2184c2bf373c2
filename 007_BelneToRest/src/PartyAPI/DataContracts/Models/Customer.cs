namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;
    using BelneTo.Rest.Common.Attributes;

    /// <summary>
    /// Describes a customer record by kind, status and segment. All three are strings and are
    /// omitted when null.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="customer", Namespace="party")]
    public class Customer
    {
        /// <summary>
        /// Carries the Discriminator attribute like Address.Kind does, but unlike Address.Kind it
        /// is left out of the output when null.
        /// </summary>
        [Discriminator]
        [System.Runtime.Serialization.DataMemberAttribute(Name="kind", EmitDefaultValue=false)]
        public string Kind
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="status", EmitDefaultValue=false)]
        public string Status
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="segment", EmitDefaultValue=false)]
        public string Segment
        {
            get; set; 
        }
    }
}
