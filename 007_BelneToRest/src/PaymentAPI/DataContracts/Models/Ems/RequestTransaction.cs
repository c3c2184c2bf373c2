namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    /// <summary>
    /// Extends ResponseTransaction, so a request transaction carries amount, description, custom
    /// data, invoice number and item list, plus payment options and a soft descriptor.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="request-transaction", Namespace="payment")]
    public class RequestTransaction : ResponseTransaction
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "payment-options")]
        public PaymentOptions PaymentOptions { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "soft-descriptor")]
        public string SoftDescriptor { get; set; }
    }
}
