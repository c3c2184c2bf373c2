/*
 * Command to activate a card, with the card id and a description; a null member is left out of the
 * payload.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "request-card-activation-command", Namespace = "order")]
    public class RequestCardActivationCommand
    {
        [DataMember(Name = "card-id", EmitDefaultValue = false)]
        public string CardId { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
