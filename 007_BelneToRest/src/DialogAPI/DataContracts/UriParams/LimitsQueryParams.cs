/*
 * Holds query filters for limits: a currency code and an account number.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "limits-query-params", Namespace = "dialog")]
    public class LimitsQueryParams
    {
        /// <summary>
        /// Both strings are serialized even when null.
        /// </summary>
        [DataMember(Name = "currency-code")]
        public String CurrencyCode { get; set; }
        [DataMember(Name = "account-number")]
        public String AccountNumber { get; set; }
    }
}
