/*
 * Carries the request to set up a standing order: its type, execution option, schedule fields and
 * the Instruction to repeat. InstructionDetails is typed as the base Instruction, so it can hold a
 * BalanceTransfer, CreditTransfer, CrossBorderTransfer or BillPayment. The first three members are
 * written even when null.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    [DataContract (Name = "initiate-standing-order-command", Namespace = "payment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class InitiateStandingOrderCommand 
    {
        [DataMember(Name="standing-order-type")]    public string StandingOrderType { get; set; }
        [DataMember(Name="execution-option")]    public string ExecutionOption { get; set; }
        /// <summary>
        /// DayOfMonth is a nullable int with no range attribute, so this contract does not reject
        /// values outside 1 to 31.
        /// </summary>
        [DataMember(Name="day-of-month")]    public int? DayOfMonth { get; set; }
        [DataMember(Name="nickname", EmitDefaultValue=false)]    public string Nickname { get; set; }
        [DataMember(Name="customer-number", EmitDefaultValue=false)]    public string CustomerNumber { get; set; }
        [DataMember(Name="product-code", EmitDefaultValue=false)]    public string ProductCode { get; set; }
        [DataMember(Name="instruction-details", EmitDefaultValue=false)]    public Instruction InstructionDetails { get; set; }
        [DataMember(Name="first-execution", EmitDefaultValue=false)]    public DateTime? FirstExecution { get; set; }
        [DataMember(Name="period", EmitDefaultValue=false)]    public string Period { get; set; }
        /// <summary>
        /// ActiveFrom is a plain DateTime, unlike ActiveUntil. If a client omits active-from it
        /// deserializes to DateTime.MinValue, and that value is omitted again on output.
        /// </summary>
        [DataMember(Name="active-from", EmitDefaultValue=false)]    public DateTime ActiveFrom { get; set; }
        [DataMember(Name="active-until", EmitDefaultValue=false)]    public DateTime? ActiveUntil { get; set; }
    }
}
