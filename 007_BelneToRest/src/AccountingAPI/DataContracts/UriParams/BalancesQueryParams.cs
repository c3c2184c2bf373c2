/*
 * Query parameters for reading accounting balances by kind and account, with a sync-timestamp
 * string. All three members are written even when null, unlike the account-data balance
 * parameters, which omit null members.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "balances-query-params")]
    public class BalancesQueryParams {
        [DataMember(Name = "balance-kinds", EmitDefaultValue = true)]
        public List<string> BalanceKinds { get; set; }

        [DataMember(Name = "accounts", EmitDefaultValue = true)]
        public List<string> Accounts { get; set; }

        [DataMember(Name = "sync-timestamp", EmitDefaultValue = true)]
        public string SyncTimestamp { get; set; }
    }
}
