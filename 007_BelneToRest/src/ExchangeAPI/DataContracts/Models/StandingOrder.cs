using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    /// <summary>
    /// Represents entry in standing order list.
    /// </summary>
    [DataContract(Name = "standing-order", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://bankapi.example/exchange")]
    public class StandingOrder
    {
        /// <summary>
        /// Unique number of standing order
        /// </summary>
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }

        /// <summary>
        /// Standing order nickname
        /// </summary>
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        /// <summary>
        /// Number of customer owning the standing order
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Name of customer owning the standing order
        /// </summary>
        [DataMember(Name = "customer-name", EmitDefaultValue = false)]
        public string CustomerName { get; set; }

        /// <summary>
        /// Standing order details
        /// </summary>
        [DataMember(Name = "instruction-details", EmitDefaultValue = false)]
        public ExchangeOrder InstructionDetails { get; set; }

        /// <summary>
        /// Date and time of first standing order execution
        /// </summary>
        [DataMember(Name = "first-execution", EmitDefaultValue = false)]
        public DateTime? FirstExecution { get; set; }

        /// <summary>
        /// Period between individual standing order execution
        /// </summary>
        [DataMember(Name = "period", EmitDefaultValue = false)]
        public string Period { get; set; }

        /// <summary>
        /// Date and time of next scheduled standing order execution
        /// </summary>
        [DataMember(Name = "next-execution", EmitDefaultValue = false)]
        public DateTime? NextExecution { get; set; }

        /// <summary>
        /// Date and time from which the standing order is active
        /// </summary>
        [DataMember(Name = "active-from", EmitDefaultValue = false)]
        public DateTime? ActiveFrom { get; set; }

        /// <summary>
        /// Date and time until which the standing order is active
        /// </summary>
        [DataMember(Name = "active-until", EmitDefaultValue = false)]
        public DateTime? ActiveUntil { get; set; }

        /// <summary>
        /// Currently valid standing order status
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }
    }
}
