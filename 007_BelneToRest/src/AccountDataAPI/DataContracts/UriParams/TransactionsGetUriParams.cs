/*
 * Identifies a single transaction by its string transaction-id. When TransactionId is null, the
 * member is left out of serialized output.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "transactions-get-uri-params")]
    public class TransactionsGetUriParams {
        [DataMember(Name = "transaction-id", EmitDefaultValue = false)]
        public string TransactionId { get; set; }
    }
}
