/*
 * One mandate assignment as listed in a MandateAssigmentsList: order and arrangement numbers,
 * creation time and expiry, the customer, the initiator and the object owner, and the status.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "mandate-assigment", Namespace = "order")]
    public class MandateAssigment
    {
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }

        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }

        /// <summary>
        /// Both times are nullable DateTime values, so a missing creation time or expiry is left
        /// out rather than sent as a minimum date.
        /// </summary>
        [DataMember(Name = "creation-time", EmitDefaultValue = false)]
        public DateTime? CreationTime { get; set; }

        [DataMember(Name = "expiration-date", EmitDefaultValue = false)]
        public DateTime? ExpirationDate { get; set; }

        [DataMember(Name = "customer-name", EmitDefaultValue = false)]
        public string CustomerName { get; set; }

        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// The initiator is given by name and number, while the object owner has only a name here.
        /// </summary>
        [DataMember(Name = "initiator-name", EmitDefaultValue = false)]
        public string InitiatorName { get; set; }

        [DataMember(Name = "initiator-number", EmitDefaultValue = false)]
        public string InitiatorNumber { get; set; }

        [DataMember(Name = "object-owner-name", EmitDefaultValue = false)]
        public string ObjectOwnerName { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }
    }
}
