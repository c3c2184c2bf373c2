/*
 * Selects rate lists by kind and date, optionally narrowed to the given currencies.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "exchange-rate-lists-get-for-date-uri-params", Namespace = "exchange")]
    public class ExchangeRateListsGetForDateUriParams
    {
        [DataMember(Name = "list-kind", EmitDefaultValue = false)]
        public string ListKind { get; set; }
        
        /// <summary>
        /// Date is non-nullable, so an unset value (DateTime.MinValue) is omitted under
        /// EmitDefaultValue false.
        /// </summary>
        [DataMember(Name = "date", EmitDefaultValue = false)]
        public DateTime Date { get; set; }

        [DataMember(Name = "currencies", EmitDefaultValue = false)]
        public List<string> Currencies { get; set; }
    }
}
