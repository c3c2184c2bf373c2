/*
 * Filter parameters for listing accounts: a list of account numbers and a list of balance kinds.
 * Either list is omitted from data contract output when null, but an empty, non-null list is still
 * written.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "accounts-get-list-uri-params")]
    public class AccountsGetListUriParams {
        [DataMember(Name = "accounts", EmitDefaultValue = false)]
        public List<string> Accounts { get; set; }

        [DataMember(Name = "balance-kinds", EmitDefaultValue = false)]
        public List<string> BalanceKinds { get; set; }
    }
}
