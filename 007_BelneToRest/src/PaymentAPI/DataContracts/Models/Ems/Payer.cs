namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    /// <summary>
    /// Describes the payer of a payment: a payment method, a status and nested PayerInfo.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="payer", Namespace="payment")]
    public class Payer
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="payment-method")]
        public string PaymentMethod
        {
            get; set; 
        }
        /// <summary>
        /// Serialized under the key stauts, not status, so JSON or XML that uses status will not
        /// fill this property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="stauts")]
        public string Status
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="payer-info")]
        public PayerInfo PayerInfo { get; set; } /* Ref:PayerInfo */
    }
}
