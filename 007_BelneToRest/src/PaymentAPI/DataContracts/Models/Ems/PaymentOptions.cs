namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    /// <summary>
    /// Holds the single allowed payment method for a request transaction as a string.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="payment-options", Namespace="payment")]
    public class PaymentOptions
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="allowed-payment-method")]
        public string AllowedPaymentMethod
        {
            get; set; 
        }
    }
}
