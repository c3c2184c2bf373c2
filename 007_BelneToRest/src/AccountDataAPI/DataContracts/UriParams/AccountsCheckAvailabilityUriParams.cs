/*
 * Holds the preferred-number value for an availability check. A null PreferredNumber is dropped
 * from serialized output rather than written as null.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "accounts-check-availability-uri-params")]
    public class AccountsCheckAvailabilityUriParams {
        [DataMember(Name = "preferred-number", EmitDefaultValue = false)]
        public string PreferredNumber { get; set; }
    }
}
