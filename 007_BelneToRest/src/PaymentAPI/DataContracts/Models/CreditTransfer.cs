/*
 * Extends BalanceTransfer with the fields of a credit transfer: party names and addresses, purpose
 * and instrument codes, references with their models, a value date and a funds reservation. The
 * first six members keep the default EmitDefaultValue of true, so they are written as null when
 * unset; the rest are omitted. Under DataContractSerializer the inherited BalanceTransfer members
 * come first, followed by these, ordered alphabetically by data member name.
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
    [DataContract (Name = "credit-transfer", Namespace = "payment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class CreditTransfer  : BalanceTransfer
    {
        [DataMember(Name="beneficiary-fiscal-code")]    public string BeneficiaryFiscalCode { get; set; }
        [DataMember(Name="payment-id")]    public string PaymentId { get; set; }
        [DataMember(Name="local-instrument")]    public string LocalInstrument { get; set; }
        [DataMember(Name="category-purpose-code")]    public string CategoryPurposeCode { get; set; }
        [DataMember(Name="external-purpose-code")]    public string ExternalPurposeCode { get; set; }
        [DataMember(Name="settlement-account")]    public string SettlementAccount { get; set; }
        [DataMember(Name="debtor-name", EmitDefaultValue=false)]    public string DebtorName { get; set; }
        [DataMember(Name="debtor-address", EmitDefaultValue=false)]    public Address DebtorAddress { get; set; }
        [DataMember(Name="creditor-name", EmitDefaultValue=false)]    public string CreditorName { get; set; }
        [DataMember(Name="creditor-address", EmitDefaultValue=false)]    public Address CreditorAddress { get; set; }
        [DataMember(Name="payment-description", EmitDefaultValue=false)]    public string PaymentDescription { get; set; }
        [DataMember(Name="purpose-code", EmitDefaultValue=false)]    public string PurposeCode { get; set; }
        [DataMember(Name="urgency", EmitDefaultValue=false)]    public string Urgency { get; set; }
        [DataMember(Name="instrument-code", EmitDefaultValue=false)]    public string InstrumentCode { get; set; }
        /// <summary>
        /// Each reference has a matching -model member. The two are separate strings, and nothing
        /// here ties a model to its reference.
        /// </summary>
        [DataMember(Name="debtor-reference", EmitDefaultValue=false)]    public string DebtorReference { get; set; }
        [DataMember(Name="debtor-reference-model", EmitDefaultValue=false)]    public string DebtorReferenceModel { get; set; }
        [DataMember(Name="creditor-reference", EmitDefaultValue=false)]    public string CreditorReference { get; set; }
        [DataMember(Name="creditor-reference-model", EmitDefaultValue=false)]    public string CreditorReferenceModel { get; set; }
        /// <summary>
        /// ValueDate is a non-nullable DateTime with EmitDefaultValue=false. If it is never set it
        /// holds DateTime.MinValue (0001-01-01T00:00:00), which is omitted on output, and a payload
        /// without value-date deserializes back to MinValue rather than to null.
        /// </summary>
        [DataMember(Name="value-date", EmitDefaultValue=false)]    public DateTime ValueDate { get; set; }
        [DataMember(Name="funds-reservation", EmitDefaultValue=false)]    public string FundsReservation { get; set; }
    }
}
