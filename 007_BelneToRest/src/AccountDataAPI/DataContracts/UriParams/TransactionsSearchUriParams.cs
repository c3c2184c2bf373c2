/*
 * Search parameters for transactions: account and card lists, and a query string in Q with the
 * fields and mode to search. An optional location is given by lat, long and radius.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "transactions-search-uri-params")]
    public class TransactionsSearchUriParams {
        [DataMember(Name = "accounts", EmitDefaultValue = false)]
        public List<string> Accounts { get; set; }

        [DataMember(Name = "cards", EmitDefaultValue = false)]
        public List<string> Cards { get; set; }

        [DataMember(Name = "q", EmitDefaultValue = false)]
        public string Q { get; set; }

        [DataMember(Name = "search-fields", EmitDefaultValue = false)]
        public List<string> SearchFields { get; set; }

        [DataMember(Name = "search-mode", EmitDefaultValue = false)]
        public string SearchMode { get; set; }

        /// <summary>
        /// The three location values are nullable decimals that are written even when null. A
        /// text-only search therefore still emits lat, long and radius as nulls, with LongProperty
        /// appearing under the name long.
        /// </summary>
        [DataMember(Name = "lat", EmitDefaultValue = true)]
        public decimal? Lat { get; set; }

        [DataMember(Name = "long", EmitDefaultValue = true)]
        public decimal? LongProperty { get; set; }

        [DataMember(Name = "radius", EmitDefaultValue = true)]
        public decimal? Radius { get; set; }
    }
}
