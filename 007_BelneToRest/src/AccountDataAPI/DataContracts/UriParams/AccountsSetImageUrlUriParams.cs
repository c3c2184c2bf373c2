/*
 * Carries the account-number for setting an image URL. Unlike the nickname parameters, a null
 * AccountNumber is still written as an explicit null member.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "accounts-set-image-url-uri-params")]
    public class AccountsSetImageUrlUriParams {
        [DataMember(Name = "account-number", EmitDefaultValue = true)]
        public string AccountNumber { get; set; }
    }
}
