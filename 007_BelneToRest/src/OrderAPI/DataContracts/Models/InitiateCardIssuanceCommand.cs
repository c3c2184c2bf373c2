/*
 * Command to issue a card: the customer number of the authorized person and an account number,
 * each left out of the payload while null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "initiate-card-issuance-command", Namespace = "order")]
    public class InitiateCardIssuanceCommand
    {
        [DataMember(Name = "authorized-customer-number", EmitDefaultValue = false)]
        public string AuthorizedCustomerNumber { get; set; }

        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }
    }
}
