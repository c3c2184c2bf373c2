/*
 * Filters individual rates by list kinds, date range and currencies. It has the same members as
 * ExchangeRateListsGetListUriParams, plus currencies.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "exchange-rates-get-list-uri-params", Namespace = "exchange")]
    public class ExchangeRatesGetListUriParams
    {
        [DataMember(Name = "list-kinds", EmitDefaultValue = false)]
        public List<string> ListKinds { get; set; }

        [DataMember(Name = "from-date", EmitDefaultValue = false)]
        public Nullable<DateTime> FromDate { get; set; }

        [DataMember(Name = "to-date", EmitDefaultValue = false)]
        public Nullable<DateTime> ToDate { get; set; }

        /// <summary>
        /// A null currencies list is omitted rather than sent as empty.
        /// </summary>
        [DataMember(Name = "currencies", EmitDefaultValue = false)]
        public List<string> Currencies { get; set; }
    }
}
