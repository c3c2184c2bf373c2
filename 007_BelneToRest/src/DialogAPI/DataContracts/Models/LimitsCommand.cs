/*
 * Request body carrying the account, the minimum and maximum amounts and the currency; Limits
 * holds these plus id, user and customer number.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "limits-command", Namespace = "dialog")]
    public class LimitsCommand
    {
        [DataMember(Name = "account-number")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// No attribute requires either amount, so an amount that is not sent arrives as 0.
        /// </summary>
        [DataMember(Name = "min-limit-amount")]
        public decimal MinLimitAmount { get; set; }

        [DataMember(Name = "max-limit-amount")]
        public decimal MaxLimitAmount { get; set; }

        [DataMember(Name = "currency-code")]
        public string CurrencyCode { get; set; }
    }
}
