namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Forms the body of a payment response. It echoes the intent and payer and adds the payment
    /// id, timestamps, state, the transactions and a list of links. No member sets
    /// EmitDefaultValue, so null values are written out.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="ems-payment-response", Namespace="payment")]
    public class EmsPaymentRs
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="payment-id")]
        public string PaymentId
        {
            get; set; 
        }
        /// <summary>
        /// Not nullable, unlike UpdateTime, so an instance whose CreateTime was never set
        /// serializes DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="create-time")]
        public DateTime CreateTime
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="update-time")]
        public DateTime? UpdateTime
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="state")]
        public string State
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="intent")]
        public string Intent
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="payer")]
        public Payer Payer { get; set; } /* Ref:Payer */
        /// <summary>
        /// Typed as ResponseTransaction, so the payment-options and soft-descriptor members found
        /// on RequestTransaction do not appear in responses.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="transactions")]
        public List<ResponseTransaction> Transactions { get; set; }
        /// <summary>
        /// Each Link pairs an href with a rel and an HTTP method name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="links")]
        public List<Link> Links { get; set; }
    }
}
