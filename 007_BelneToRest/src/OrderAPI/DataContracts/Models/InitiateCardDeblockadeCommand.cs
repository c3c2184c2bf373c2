/*
 * Command to lift a card blockade, giving only the card id and a description, each omitted when
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "initiate-card-deblockade-command", Namespace = "order")]
    public class InitiateCardDeblockadeCommand
    {
        [DataMember(Name = "card-id", EmitDefaultValue = false)]
        public string CardId { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
