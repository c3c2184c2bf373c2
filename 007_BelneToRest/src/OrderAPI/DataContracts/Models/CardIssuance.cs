/*
 * Card issuance order: to the shared Order members it adds the authorized party, that party's name
 * and the account number, each left out of the payload while null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "card-issuance", Namespace = "order")]
    public class CardIssuance : Order
    {
        [DataMember(Name = "authorized", EmitDefaultValue = false)]
        public string Authorized { get; set; }

        [DataMember(Name = "authorized-name", EmitDefaultValue = false)]
        public string AuthorizedName { get; set; }

        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }
    }
}
