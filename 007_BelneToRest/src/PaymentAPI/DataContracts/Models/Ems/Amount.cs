namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    /// <summary>
    /// Payment amount with currency and breakdown; members have no EmitDefaultValue, so nulls and
    /// zero totals are still written.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="amount", Namespace="payment")]
    public class Amount
    {
        /// <summary>
        /// Total amount of the payment
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="total")]
        public decimal Total
        {
            get; set; 
        }
        /// <summary>
        /// 3-letter code for currency
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="currency")]
        public string Currency
        {
            get; set; 
        }
        /// <summary>
        /// The breakdown of the payment total
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="details")]
        public Details Details { get; set; } /* Ref:Details */
    }
}
