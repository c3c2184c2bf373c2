/*
 * Defines the common fields of an account-to-account transfer as a subclass of Instruction;
 * CreditTransfer and CrossBorderTransfer extend it. The account and amount members are dropped
 * when unset, but the first three members are written even when null.
 */
using System;
using System.Runtime.Serialization;


using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    [Serializable]
    [DataContract (Name = "balance-transfer", Namespace = "payment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class BalanceTransfer  : Instruction
    {
        /// <summary>
        /// ExecutionDate and the two strings after it keep the default EmitDefaultValue of true. An
        /// unset execution date therefore appears as an explicit null rather than being omitted.
        /// </summary>
        [DataMember(Name="execution-date")]    public DateTime? ExecutionDate { get; set; }
        [DataMember(Name="payment-details")]    public string PaymentDetails { get; set; }
        [DataMember(Name="transfer-reference")]    public string TransferReference { get; set; }
        [DataMember(Name="creditor-account", EmitDefaultValue=false)]    public string CreditorAccount { get; set; }
        [DataMember(Name="debtor-account", EmitDefaultValue=false)]    public string DebtorAccount { get; set; }
        [DataMember(Name="instructed-amount", EmitDefaultValue=false)]    public Currency InstructedAmount { get; set; }
    }
}
