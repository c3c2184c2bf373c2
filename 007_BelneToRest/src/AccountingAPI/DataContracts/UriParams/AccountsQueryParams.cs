/*
 * Query parameters for reading accounting accounts: account numbers and a sync-timestamp string.
 * Both members are written even when null, so a fresh instance still carries both names.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "accounts-query-params")]
    public class AccountsQueryParams {
        [DataMember(Name = "accounts", EmitDefaultValue = true)]
        public List<string> Accounts { get; set; }

        [DataMember(Name = "sync-timestamp", EmitDefaultValue = true)]
        public string SyncTimestamp { get; set; }
    }
}
