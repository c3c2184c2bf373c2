/*
 * Query parameters for reading accounting transactions by account and sync-timestamp. Both members
 * appear in data contract output as explicit nulls when unset.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "transactions-query-params")]
    public class TransactionsQueryParams {
        [DataMember(Name = "accounts", EmitDefaultValue = true)]
        public List<string> Accounts { get; set; }

        [DataMember(Name = "sync-timestamp", EmitDefaultValue = true)]
        public string SyncTimestamp { get; set; }
    }
}
