/*
 * Holds payment data taken from a bill: debtor and creditor names and addresses, creditor account,
 * payment reference with its model, amount, currency, description and a code, each under a
 * hyphenated wire name.
 */
using System;
using System.Runtime.Serialization;
using BelneTo.Rest.LocationAPI.DataContracts.Models;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "bill-ocr-data", Namespace = "dialog")]
    public class BillOCRData
    {
        [DataMember(Name = "debitor-name")]
        public String DebitorName { get; set; }

        /// <summary>
        /// Both address members use the Address contract from the location API models, not a dialog
        /// type.
        /// </summary>
        [DataMember(Name = "debitor-address")]
        public Address DebitorAddress { get; set; }

        [DataMember(Name = "creditor-name")]
        public String CreditorName { get; set; }

        [DataMember(Name = "creditor-address")]
        public Address CreditorAddress { get; set; }

        [DataMember(Name = "creditor-account")]
        public String CreditorAccount { get; set; }

        [DataMember(Name = "creditor-reference")]
        public String CreditorReference { get; set; }

        [DataMember(Name = "creditor-reference-model")]
        public String CreditorReferenceModel { get; set; }

        /// <summary>
        /// No member sets EmitDefaultValue, so null strings and a zero amount are still written
        /// when serialized.
        /// </summary>
        [DataMember(Name = "amount")]
        public Double Amount { get; set; }

        [DataMember(Name = "currency")]
        public String Currency { get; set; }

        [DataMember(Name = "payment-description")]
        public String PaymentDescription { get; set; }

        [DataMember(Name = "code")]
        public String Code { get; set; }
    }
}
