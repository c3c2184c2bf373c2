/*
 * Command to block a card, with the card id, reason, description and whether the blockade is
 * permanent.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "initiate-card-blockade-command", Namespace = "order")]
    public class InitiateCardBlockadeCommand
    {
        [DataMember(Name = "card-id", EmitDefaultValue = false)]
        public string CardId { get; set; }

        [DataMember(Name = "blockade-reason", EmitDefaultValue = false)]
        public string BlockadeReason { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// With no EmitDefaultValue setting, false is still written, so every payload carries this
        /// flag.
        /// </summary>
        [DataMember(Name = "is-permanent-blockade")]
        public bool IsPermanentBlockade { get; set; }
    }
}
