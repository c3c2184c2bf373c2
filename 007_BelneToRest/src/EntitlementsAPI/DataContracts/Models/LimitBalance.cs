using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// LimitBalance
    /// </summary>
    [DataContract(Name = "limit-balance", Namespace = "entitlements")]
    [Serializable]
    public class LimitBalance
    {
        /// <summary>
        /// Number that uniquely identifies within bank a arrangement that the customer is participating in.
        /// </summary>
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }

        /// <summary>
        /// Code that identifies a kind of a arrangement.
        /// </summary>
        [DataMember(Name = "arrangement-kind", EmitDefaultValue = false)]
        public string ArrangementKind { get; set; }

        /// <summary>
        /// Number that uniquely identifies within bank a customer that participates in arrangement identified by arrangement-number.
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// kind of the limit
        /// </summary>
        [DataMember(Name = "limit-kind", EmitDefaultValue = false)]
        public string LimitKind { get; set; }

        /// <summary>
        /// Used Amount
        /// </summary>
        [DataMember(Name = "used-amount", EmitDefaultValue = true)]
        public decimal UsedAmount { get; set; }

        /// <summary>
        /// Remaining Amount
        /// </summary>
        [DataMember(Name = "remaining-amount", EmitDefaultValue = true)]
        public decimal RemainingAmount { get; set; }

        /// <summary>
        /// Currency
        /// </summary>
        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        /// <summary>
        /// Service
        /// </summary>
        [DataMember(Name = "service", EmitDefaultValue = false)]
        public string Service { get; set; }

        /// <summary>
        /// Channel
        /// </summary>
        [DataMember(Name = "channel", EmitDefaultValue = false)]
        public string Channel { get; set; }

        /// <summary>
        /// Datetime when the balance was calculated
        /// </summary>
        [DataMember(Name = "calculated", EmitDefaultValue = false)]
        public DateTime Calculated { get; set; }

        /// <summary>
        /// Datetime when period ends
        /// </summary>
        [DataMember(Name = "period-end", EmitDefaultValue = false)]
        public DateTime? PeriodEnd { get; set; }

        /// <summary>
        /// Period for which the amounts are calculated.
        /// </summary>
        [DataMember(Name = "period", EmitDefaultValue = false)]
        public string Period { get; set; }
    }
}
