/*
 * Request for setting up a recurring exchange order: naming and product fields, an embedded
 * ExchangeOrder as the instruction, and the schedule.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "initiate-standing-order-command", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class InitiateStandingOrderCommand
    {
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        [DataMember(Name = "product-code", EmitDefaultValue = false)]
        public string ProductCode { get; set; }

        /// <summary>
        /// The nested ExchangeOrder is serialized under its own member rules.
        /// </summary>
        [DataMember(Name = "instruction-details", EmitDefaultValue = false)]
        public ExchangeOrder InstructionDetails { get; set; }

        [DataMember(Name = "first-execution", EmitDefaultValue = false)]
        public Nullable<DateTime> FirstExecution { get; set; }

        [DataMember(Name = "period", EmitDefaultValue = false)]
        public string Period { get; set; }

        /// <summary>
        /// ActiveFrom and ActiveUntil are non-nullable DateTime. With EmitDefaultValue false, an
        /// unset value (DateTime.MinValue) is omitted rather than written, while any other date is
        /// always sent.
        /// </summary>
        [DataMember(Name = "active-from", EmitDefaultValue = false)]
        public DateTime ActiveFrom { get; set; }

        [DataMember(Name = "active-until", EmitDefaultValue = false)]
        public DateTime ActiveUntil { get; set; }
    }
}
