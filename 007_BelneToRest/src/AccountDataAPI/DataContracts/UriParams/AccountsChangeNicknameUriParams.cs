/*
 * Carries the single account-number value for a nickname change. When AccountNumber is null, the
 * member is omitted from data contract output.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "accounts-change-nickname-uri-params")]
    public class AccountsChangeNicknameUriParams {
        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }
    }
}
