/*
 * Carries one currency's rates as a data contract; RateRecord wraps one of these, and
 * ExchangeRateList holds a list of them.
 */
using BelneTo.Rest.Common.DataContracts;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "currency-rate", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class CurrencyRate
    {
        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        [DataMember(Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }

        /// <summary>
        /// Every numeric member is nullable with EmitDefaultValue false, so a rate left null is
        /// omitted from output instead of being written as 0.
        /// </summary>
        [DataMember(Name = "unit", EmitDefaultValue = false)]
        public Nullable<decimal> Unit { get; set; }

        [DataMember(Name = "mid", EmitDefaultValue = false)]
        public Nullable<decimal> Mid { get; set; }

        [DataMember(Name = "buy", EmitDefaultValue = false)]
        public Nullable<decimal> Buy { get; set; }

        [DataMember(Name = "sell", EmitDefaultValue = false)]
        public Nullable<decimal> Sell { get; set; }
    }
}
