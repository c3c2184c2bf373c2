namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;

    /// <summary>
    /// Carries a problem report as three optional strings under the business-problem contract. Each
    /// string is left out of the serialized output when null, so an instance with nothing set
    /// serializes with no members at all.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="business-problem", Namespace="party")]
    public class BusinessProblem
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="problem", EmitDefaultValue=false)]
        public string Problem
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="message", EmitDefaultValue=false)]
        public string Message
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="details", EmitDefaultValue=false)]
        public string Details
        {
            get; set; 
        }
    }
}
