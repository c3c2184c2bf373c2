/*
 * Forms the body of a payment request: an intent, the payer, the transactions, a note to the payer
 * and redirect URLs. The transactions are RequestTransaction, which adds payment options and a
 * soft descriptor to the response shape.
 */
namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="ems-payment-request", Namespace="payment")]
    public class EmsPaymentRq 
    {
        /// <summary>
        /// Required is a DataAnnotations rule that applies only when a validator runs; by default
        /// it rejects null, empty and whitespace-only strings.
        /// </summary>
        [Required]
        [System.Runtime.Serialization.DataMemberAttribute(Name="intent")]
        public string Intent { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name="payer")]
        public Payer Payer { get; set; } /* Ref:Payer */
        [System.Runtime.Serialization.DataMemberAttribute(Name="transactions")]
        public List<RequestTransaction> Transactions { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name="note-to-payer")]
        public string NoteToPayer
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="redirect-urls")]
        public RedirectUrls RedirectUrls { get; set; } /* Ref:RedirectUrls */
    }
}
