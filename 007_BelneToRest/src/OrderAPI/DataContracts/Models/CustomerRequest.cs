/*
 * One entry in a customer's request list: customer number, order type, creation date, status and
 * description, all plain strings.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "customer-request", Namespace = "order")]
    public class CustomerRequest
    {
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        [DataMember(Name = "order-type", EmitDefaultValue = false)]
        public string OrderType { get; set; }

        /// <summary>
        /// Unlike the date members elsewhere, this date travels as a string, so its format is
        /// whatever the sender put in and it is never parsed here.
        /// </summary>
        [DataMember(Name = "creation-date", EmitDefaultValue = false)]
        public string CreationDate { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
