/*
 * Command to terminate a card, carrying the card id and a description; it has the same shape as
 * the deblockade and activation commands.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "initiate-card-termination-command", Namespace = "order")]
    public class InitiateCardTerminationCommand
    {
        [DataMember(Name = "card-id", EmitDefaultValue = false)]
        public string CardId { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
