/*
 * Command to request mandates: the initiating customer's number plus a list of Mandate entries,
 * each naming an arrangement, nickname and customer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "initiate-mandate-request-command", Namespace = "order")]
    public class InitiateMandateRequestCommand
    {
        [DataMember(Name = "initiator-customer-number", EmitDefaultValue = false)]
        public string InitiatorCustomerNumber { get; set; }

        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<Mandate> Items { get; set; }
    }
}
