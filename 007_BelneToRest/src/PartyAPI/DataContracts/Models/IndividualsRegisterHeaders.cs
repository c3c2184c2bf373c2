namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Holds a single Location string, omitted when null. The contract name here is capitalized,
    /// unlike the lowercase names used elsewhere in the party namespace.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="Individuals-Register-Headers", Namespace="party")]
    public class IndividualsRegisterHeaders
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="Location", EmitDefaultValue=false)]
        public string Location
        {
            get; set; 
        }
    }
}
