/*
 * Holds a stored limit record for an account: id, user, customer number, account, minimum and
 * maximum amounts, and currency code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "limits", Namespace = "dialog")]
    public class Limits
    {
        /// <summary>
        /// Required is checked only where DataAnnotations validation runs on the object; the
        /// serializer itself ignores it.
        /// </summary>
        [Required]
        [DataMember(Name = "id")]
        public long Id { get; set; }

        [DataMember(Name = "user-id")]
        public string UserId { get; set; }

        [DataMember(Name = "customer-number")]
        public string CustomerNumber { get; set; }

        [DataMember(Name = "account-number")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// The amounts use decimal, so values keep exact base-ten precision.
        /// </summary>
        [DataMember(Name = "min-limit-amount")]
        public decimal MinLimitAmount { get; set; }

        [DataMember(Name = "max-limit-amount")]
        public decimal MaxLimitAmount { get; set; }

        [DataMember(Name = "currency-code")]
        public string CurrencyCode { get; set; }
    }
}
