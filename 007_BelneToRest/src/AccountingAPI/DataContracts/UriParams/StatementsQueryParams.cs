/*
 * Query parameters for reading accounting statements: the accounts to include and a sync-timestamp
 * string. Each is serialized even when null rather than omitted.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "statements-query-params")]
    public class StatementsQueryParams {
        [DataMember(Name = "accounts", EmitDefaultValue = true)]
        public List<string> Accounts { get; set; }

        [DataMember(Name = "sync-timestamp", EmitDefaultValue = true)]
        public string SyncTimestamp { get; set; }
    }
}
