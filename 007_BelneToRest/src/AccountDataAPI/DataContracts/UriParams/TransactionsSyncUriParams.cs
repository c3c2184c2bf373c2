/*
 * Parameters for syncing transactions: the accounts to include and a sync-timestamp held as a
 * string. Both are omitted from data contract output when null.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "transactions-sync-uri-params")]
    public class TransactionsSyncUriParams {
        [DataMember(Name = "accounts", EmitDefaultValue = false)]
        public List<string> Accounts { get; set; }

        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }
    }
}
