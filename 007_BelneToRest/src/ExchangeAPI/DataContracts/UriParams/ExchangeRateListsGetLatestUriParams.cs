/*
 * Selects the latest rate list of a kind, optionally for the listed currencies. Unlike the
 * for-date params it has no date member, and null members are omitted.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "exchange-rate-lists-get-latest-uri-params", Namespace = "exchange")]
    public class ExchangeRateListsGetLatestUriParams
    {
        [DataMember(Name = "list-kind", EmitDefaultValue = false)]
        public string ListKind { get; set; }

        [DataMember(Name = "currencies", EmitDefaultValue = false)]
        public List<string> Currencies { get; set; } 
    }
}
