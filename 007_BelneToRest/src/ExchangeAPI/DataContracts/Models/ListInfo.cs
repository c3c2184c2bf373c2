/*
 * Header of one exchange rate list, used by ExchangeRateList as its info and by ExchangeRateLists
 * as its list entries.
 */
using BelneTo.Rest.Common.DataContracts;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "list-info", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class ListInfo
    {
        [DataMember(Name = "effective-from", EmitDefaultValue = false)]
        public Nullable<DateTime> EffectiveFrom { get; set; }

        [DataMember(Name = "list-kind", EmitDefaultValue = false)]
        public string ListKind { get; set; }

        /// <summary>
        /// These are nullable ints with EmitDefaultValue false, so null is omitted. A value of 0 is
        /// still written, because the default of int? is null, not 0.
        /// </summary>
        [DataMember(Name = "list-number", EmitDefaultValue = false)]
        public Nullable<int> ListNumber { get; set; }

        [DataMember(Name = "currency-count", EmitDefaultValue = false)]
        public Nullable<int> CurrencyCount { get; set; }
    }
}
