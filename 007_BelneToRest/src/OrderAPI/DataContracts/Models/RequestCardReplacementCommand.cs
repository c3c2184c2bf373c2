/*
 * Command to replace a card: the card id, the first line to emboss, the reason and a description.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "request-card-replacement-command", Namespace = "order")]
    public class RequestCardReplacementCommand
    {
        [DataMember(Name = "card-id", EmitDefaultValue = false)]
        public string CardId { get; set; }

        /// <summary>
        /// The wire name is embossement-line-1, spelled differently from CardReplacement's
        /// embossment-line-1, so senders must use this exact key.
        /// </summary>
        [DataMember(Name = "embossement-line-1", EmitDefaultValue = false)]
        public string EmbossementLine1 { get; set; }

        [DataMember(Name = "replacement-reason", EmitDefaultValue = false)]
        public string ReplacementReason { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
