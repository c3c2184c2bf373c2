/*
 * Extends BalanceTransfer with the fields of a cross-border transfer: party and bank names and
 * addresses, the creditor bank SWIFT code, charges, a residence code, purpose data and
 * attachments. Many members repeat those of CreditTransfer but are declared separately, because
 * the two classes are siblings under BalanceTransfer; changing one does not change the other. The
 * first five members keep EmitDefaultValue true and are written as null when unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    [Serializable]
    [DataContract (Name = "cross-border-transfer", Namespace = "payment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class CrossBorderTransfer  : BalanceTransfer
    {
        [DataMember(Name="local-instrument")]    public string LocalInstrument { get; set; }
        [DataMember(Name="category-purpose-code")]    public string CategoryPurposeCode { get; set; }
        [DataMember(Name="external-purpose-code")]    public string ExternalPurposeCode { get; set; }
        /// <summary>
        /// Urgency uses the default EmitDefaultValue of true, so a null urgency is written as null
        /// here, while CreditTransfer omits it.
        /// </summary>
        [DataMember(Name="urgency")]    public string Urgency { get; set; }
        [DataMember(Name="settlement-account")]    public string SettlementAccount { get; set; }
        [DataMember(Name="debtor-name", EmitDefaultValue=false)]    public string DebtorName { get; set; }
        [DataMember(Name="debtor-address", EmitDefaultValue=false)]    public Address DebtorAddress { get; set; }
        [DataMember(Name="creditor-name", EmitDefaultValue=false)]    public string CreditorName { get; set; }
        [DataMember(Name="creditor-address", EmitDefaultValue=false)]    public Address CreditorAddress { get; set; }
        [DataMember(Name="creditor-reference", EmitDefaultValue=false)]    public string CreditorReference { get; set; }
        [DataMember(Name="charge", EmitDefaultValue=false)]    public string Charge { get; set; }
        [DataMember(Name="payment-description", EmitDefaultValue=false)]    public string PaymentDescription { get; set; }
        [DataMember(Name="purpose-code", EmitDefaultValue=false)]    public string PurposeCode { get; set; }
        /// <summary>
        /// ValueDate cannot be null, so an unset value is DateTime.MinValue and is omitted.
        /// ActualValueDate is nullable, and only null is omitted for it.
        /// </summary>
        [DataMember(Name="value-date", EmitDefaultValue=false)]    public DateTime ValueDate { get; set; }
        [DataMember(Name="actual-value-date", EmitDefaultValue=false)]    public DateTime? ActualValueDate { get; set; }
        [DataMember(Name="funds-reservation", EmitDefaultValue=false)]    public string FundsReservation { get; set; }
        /// <summary>
        /// Attachments are Attachment contracts that reference content by URL. A null list is
        /// omitted; an empty list is written as empty.
        /// </summary>
        [DataMember(Name="attachments", EmitDefaultValue=false)]    public List<Attachment> Attachments { get; set; }
        [DataMember(Name="creditor-bank", EmitDefaultValue=false)]    public string CreditorBank { get; set; }
        [DataMember(Name="creditor-bank-address", EmitDefaultValue=false)]    public Address CreditorBankAddress { get; set; }
        [DataMember(Name="debtor-bank", EmitDefaultValue=false)]    public string DebtorBank { get; set; }
        [DataMember(Name="debtor-bank-address", EmitDefaultValue=false)]    public Address DebtorBankAddress { get; set; }
        /// <summary>
        /// The creditor bank is the only bank with a SWIFT code member here; AccountInfo has its
        /// own swift-code for beneficiary accounts.
        /// </summary>
        [DataMember(Name="creditor-bank-swift-code", EmitDefaultValue=false)]    public string CreditorBankSwiftCode { get; set; }
        [DataMember(Name="residence-code", EmitDefaultValue=false)]    public string ResidenceCode { get; set; }
    }
}
