/*
 * Command to create a standing order: nickname, customer and product, the CreditTransfer to
 * repeat, its period, and the payment, start, end and first-payment dates.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "initiate-standing-order-command", Namespace = "order")]
    public class InitiateStandingOrderCommand
    {
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        [DataMember(Name = "product-code", EmitDefaultValue = false)]
        public string ProductCode { get; set; }

        [DataMember(Name = "transfer-details", EmitDefaultValue = false)]
        public CreditTransfer TransferDetails { get; set; }

        /// <summary>
        /// Period is free text here; no set of allowed values is checked.
        /// </summary>
        [DataMember(Name = "period", EmitDefaultValue = false)]
        public string Period { get; set; }

        [DataMember(Name = "payment-date", EmitDefaultValue = false)]
        public DateTime? PaymentDate { get; set; }

        /// <summary>
        /// StartDate and EndDate are not nullable, so an unset value is DateTime.MinValue, which
        /// EmitDefaultValue false drops from the payload just as it drops a null date.
        /// </summary>
        [DataMember(Name = "start-date", EmitDefaultValue = false)]
        public DateTime StartDate { get; set; }

        [DataMember(Name = "end-date", EmitDefaultValue = false)]
        public DateTime EndDate { get; set; }

        [DataMember(Name = "first-payment-date", EmitDefaultValue = false)]
        public DateTime? FirstPaymentDate { get; set; }
    }
}
