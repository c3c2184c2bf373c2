/*
 * Carries the transaction-id for setting an image URL. The member is written even when
 * TransactionId is null.
 */
using BelneTo.Rest.Common.Attributes;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [DataContract(Namespace = "account-data", Name = "transactions-set-image-url-uri-params")]
    public class TransactionsSetImageUrlUriParams {
        [DataMember(Name = "transaction-id", EmitDefaultValue = true)]
        public string TransactionId { get; set; }
    }
}
