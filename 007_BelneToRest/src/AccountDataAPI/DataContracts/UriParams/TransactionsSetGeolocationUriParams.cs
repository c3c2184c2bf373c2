/*
 * Carries the transaction-id for setting a geolocation. A null TransactionId is still written as
 * an explicit null member.
 */
using BelneTo.Rest.Common.Attributes;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [DataContract(Namespace = "account-data", Name = "transactions-set-geolocation-uri-params")]
    public class TransactionsSetGeolocationUriParams {
        [DataMember(Name = "transaction-id", EmitDefaultValue = true)]
        public string TransactionId { get; set; }
    }
}
