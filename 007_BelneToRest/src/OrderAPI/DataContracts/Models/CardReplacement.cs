/*
 * Status record of a card replacement order, carrying the card's serial number, first embossed
 * line, reason and status fields; it stands alone rather than deriving from Order, so it has no
 * kind member.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "card-replacement", Namespace = "order")]
    public class CardReplacement
    {
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }

        [DataMember(Name = "serial-number", EmitDefaultValue = false)]
        public string SerialNumber { get; set; }

        [DataMember(Name = "embossment-line-1", EmitDefaultValue = false)]
        public string EmbossmentLine1 { get; set; }

        [DataMember(Name = "replacement-reason", EmitDefaultValue = false)]
        public string ReplacementReason { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "customer-friendly-status", EmitDefaultValue = false)]
        public string CustomerFriendlyStatus { get; set; }

        /// <summary>
        /// Both dates are nullable, so an unset date is omitted from the payload rather than sent
        /// as the DateTime minimum.
        /// </summary>
        [DataMember(Name = "status-date", EmitDefaultValue = false)]
        public DateTime? StatusDate { get; set; }

        [DataMember(Name = "creation-date", EmitDefaultValue = false)]
        public DateTime? CreationDate { get; set; }
    }
}
