namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    /// <summary>
    /// Describes one hypermedia link returned with a payment response as three strings. Null values
    /// are written, not omitted.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="link", Namespace="payment")]
    public class Link
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="href")]
        public string Href
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="rel")]
        public string Rel
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="method")]
        public string Method
        {
            get; set; 
        }
    }
}
