/*
 * Details of a credit transfer, used as the transfer part of a standing order: the two parties
 * with their accounts and references, the amount as a Currency, and optional value, posted and
 * executed dates. Every member is skipped on output while it holds its default.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "credit-transfer", Namespace = "order")]
    public class CreditTransfer
    {
        [DataMember(Name = "creditor", EmitDefaultValue = false)]
        public Creditor Creditor { get; set; }

        [DataMember(Name = "debtor", EmitDefaultValue = false)]
        public Debtor Debtor { get; set; }

        [DataMember(Name = "creditor-account-number", EmitDefaultValue = false)]
        public string CreditorAccountNumber { get; set; }

        [DataMember(Name = "debtor-account-number", EmitDefaultValue = false)]
        public string DebtorAccountNumber { get; set; }

        [DataMember(Name = "payment-description", EmitDefaultValue = false)]
        public string PaymentDescription { get; set; }

        [DataMember(Name = "purpose-code", EmitDefaultValue = false)]
        public string PurposeCode { get; set; }

        [DataMember(Name = "debtor-reference", EmitDefaultValue = false)]
        public string DebtorReference { get; set; }

        [DataMember(Name = "creditor-reference", EmitDefaultValue = false)]
        public string CreditorReference { get; set; }

        /// <summary>
        /// Amount is a nested Currency object; when it is null the whole amount member is left out,
        /// but a Currency whose Amount is 0 still writes its zero.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public Currency Amount { get; set; }

        [DataMember(Name = "value-date", EmitDefaultValue = false)]
        public DateTime? ValueDate { get; set; }

        [DataMember(Name = "creditor-reference-model", EmitDefaultValue = false)]
        public string CreditorReferenceModel { get; set; }

        [DataMember(Name = "debtor-reference-model", EmitDefaultValue = false)]
        public string DebtorReferenceModel { get; set; }

        [DataMember(Name = "posted-date", EmitDefaultValue = false)]
        public DateTime? PostedDate { get; set; }

        [DataMember(Name = "executed-date", EmitDefaultValue = false)]
        public DateTime? ExecutedDate { get; set; }

        /// <summary>
        /// Nullable flag, so three states reach the payload: true, false, or absent when null;
        /// false is still written because only null counts as the default here.
        /// </summary>
        [DataMember(Name = "debit", EmitDefaultValue = false)]
        public bool? Debit { get; set; }
    }
}
