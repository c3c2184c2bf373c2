/*
 * Identifies one statement by its string statement-id. A null StatementId is omitted from data
 * contract output.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "statements-get-uri-params")]
    public class StatementsGetUriParams {
        [DataMember(Name = "statement-id", EmitDefaultValue = false)]
        public string StatementId { get; set; }
    }
}
