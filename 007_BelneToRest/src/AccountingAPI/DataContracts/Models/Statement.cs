/*
 * Describes one account statement for the accounting contract. It covers the date range, account,
 * sequence number, generation time, a document string, credit and debit totals, currency, and
 * opening and closing balances. Every member is omitted from data contract output when null, so
 * only populated fields appear.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.Models {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "statement")]
    public class Statement {
        [DataMember(Name = "from-date", EmitDefaultValue = false)]
        public DateTime? FromDate { get; set; }

        [DataMember(Name = "to-date", EmitDefaultValue = false)]
        public DateTime? ToDate { get; set; }

        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// The sequence number and the four money amounts are nullable doubles, not decimals as in
        /// the arrangement models.
        /// </summary>
        [DataMember(Name = "sequence-number", EmitDefaultValue = false)]
        public double? SequenceNumber { get; set; }

        [DataMember(Name = "generated", EmitDefaultValue = false)]
        public DateTime? Generated { get; set; }

        [DataMember(Name = "document", EmitDefaultValue = false)]
        public string Document { get; set; }

        [DataMember(Name = "total-credits", EmitDefaultValue = false)]
        public double? TotalCredits { get; set; }

        [DataMember(Name = "total-debits", EmitDefaultValue = false)]
        public double? TotalDebits { get; set; }

        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        [DataMember(Name = "opening-balance", EmitDefaultValue = false)]
        public double? OpeningBalance { get; set; }

        [DataMember(Name = "closing-balance", EmitDefaultValue = false)]
        public double? ClosingBalance { get; set; }

        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }
    }
}
