/*
 * Holds one exchange rate list: its ListInfo header plus the per-currency rates, each omitted from
 * output when null.
 */
using BelneTo.Rest.Common.DataContracts;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    /// <summary>
    /// Unlike ExchangeRateLists, this type does not extend PagedList and carries a single list.
    /// </summary>
    [DataContract(Name = "exchange-rate-list", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class ExchangeRateList
    {
        [DataMember(Name = "info", EmitDefaultValue = false)]
        public ListInfo Info { get; set; }

        [DataMember(Name = "currencies", EmitDefaultValue = false)]
        public List<CurrencyRate> Currencies { get; set; }
    }
}
