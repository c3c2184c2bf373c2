/*
 * Filter parameters for listing statements by account and year. Years are held as strings, not
 * numbers, and both lists drop out of serialized output when null.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "statements-get-list-uri-params")]
    public class StatementsGetListUriParams {
        [DataMember(Name = "accounts", EmitDefaultValue = false)]
        public List<string> Accounts { get; set; }

        [DataMember(Name = "years", EmitDefaultValue = false)]
        public List<string> Years { get; set; }
    }
}
