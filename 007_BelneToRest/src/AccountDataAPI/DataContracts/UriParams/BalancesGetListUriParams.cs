/*
 * Filter parameters for listing balances by kind and account, plus a sync-timestamp kept as a
 * plain string. Each member is omitted when null, so a request with only Accounts set serializes
 * just the accounts list.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "balances-get-list-uri-params")]
    public class BalancesGetListUriParams {
        [DataMember(Name = "balance-kinds", EmitDefaultValue = false)]
        public List<string> BalanceKinds { get; set; }

        [DataMember(Name = "accounts", EmitDefaultValue = false)]
        public List<string> Accounts { get; set; }

        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }
    }
}
