/*
 * Status record of a card termination order: order and serial numbers, description, raw and
 * customer-facing status, and two optional dates, each dropped from the payload when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "card-termination", Namespace = "order")]
    public class CardTermination
    {
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }

        [DataMember(Name = "serial-number", EmitDefaultValue = false)]
        public string SerialNumber { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// A second status text kept apart from Status; both are independent strings and neither is
        /// derived from the other here.
        /// </summary>
        [DataMember(Name = "customer-friendly-status", EmitDefaultValue = false)]
        public string CustomerFriendlyStatus { get; set; }

        [DataMember(Name = "status-date", EmitDefaultValue = false)]
        public DateTime? StatusDate { get; set; }

        [DataMember(Name = "creation-date", EmitDefaultValue = false)]
        public DateTime? CreationDate { get; set; }
    }
}
