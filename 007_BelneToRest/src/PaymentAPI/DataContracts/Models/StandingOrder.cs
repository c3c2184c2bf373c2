/*
 * Describes an existing standing order as the API returns it: the fields of
 * InitiateStandingOrderCommand plus an order number, customer name, debited amount, next execution
 * and debit dates, a failed-payment count and a status. The first six members keep
 * EmitDefaultValue true and appear as null when unset; the rest are omitted when null. Unlike in
 * the command, ActiveFrom is nullable here, so an unset start date is null rather than
 * DateTime.MinValue.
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
    [DataContract (Name = "standing-order", Namespace = "payment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class StandingOrder 
    {
        [DataMember(Name="standing-order-type")]    public string StandingOrderType { get; set; }
        [DataMember(Name="execution-option")]    public string ExecutionOption { get; set; }
        [DataMember(Name="day-of-month")]    public int? DayOfMonth { get; set; }
        [DataMember(Name="debited-amount")]    public Currency DebitedAmount { get; set; }
        [DataMember(Name="next-debt-date")]    public DateTime? NextDebtDate { get; set; }
        /// <summary>
        /// A null count is written as null and stays distinct from 0, which is also written.
        /// </summary>
        [DataMember(Name="failed-monthly-payments")]    public int? FailedMonthlyPayments { get; set; }
        [DataMember(Name="order-number", EmitDefaultValue=false)]    public string OrderNumber { get; set; }
        [DataMember(Name="nickname", EmitDefaultValue=false)]    public string Nickname { get; set; }
        [DataMember(Name="customer-number", EmitDefaultValue=false)]    public string CustomerNumber { get; set; }
        [DataMember(Name="customer-name", EmitDefaultValue=false)]    public string CustomerName { get; set; }
        /// <summary>
        /// InstructionDetails is typed as the base Instruction and may hold any subclass, such as
        /// CreditTransfer or BillPayment.
        /// </summary>
        [DataMember(Name="instruction-details", EmitDefaultValue=false)]    public Instruction InstructionDetails { get; set; }
        [DataMember(Name="first-execution", EmitDefaultValue=false)]    public DateTime? FirstExecution { get; set; }
        [DataMember(Name="period", EmitDefaultValue=false)]    public string Period { get; set; }
        [DataMember(Name="next-execution", EmitDefaultValue=false)]    public DateTime? NextExecution { get; set; }
        [DataMember(Name="active-from", EmitDefaultValue=false)]    public DateTime? ActiveFrom { get; set; }
        [DataMember(Name="active-until", EmitDefaultValue=false)]    public DateTime? ActiveUntil { get; set; }
        [DataMember(Name="status", EmitDefaultValue=false)]    public string Status { get; set; }
    }
}
