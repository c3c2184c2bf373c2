/*
 * Describes one booked transaction in the accounting contract. It holds identifiers for the
 * account, transaction, instruction and statement, the amount in its own and local currency,
 * several dates and times, descriptive text and codes, and a sync-timestamp. Members are omitted
 * from output when null, except four string members that are always written.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.Models {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "transaction")]
    public class Transaction {
        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "transaction-id", EmitDefaultValue = false)]
        public string TransactionId { get; set; }

        [DataMember(Name = "instruction-id", EmitDefaultValue = false)]
        public string InstructionId { get; set; }

        [DataMember(Name = "statement-number", EmitDefaultValue = false)]
        public string StatementNumber { get; set; }

        /// <summary>
        /// Source, direction, status and transaction-kind are written even when null. A transaction
        /// with only TransactionId set therefore serializes as transaction-id plus those four as
        /// explicit nulls.
        /// </summary>
        [DataMember(Name = "source", EmitDefaultValue = true)]
        public string Source { get; set; }

        /// <summary>
        /// Amount and AmountLocal are nullable doubles and drop out of the output when unset.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }

        [DataMember(Name = "direction", EmitDefaultValue = true)]
        public string Direction { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = true)]
        public string Status { get; set; }

        [DataMember(Name = "amount-local", EmitDefaultValue = false)]
        public double? AmountLocal { get; set; }

        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        /// <summary>
        /// Value date, book date and transaction time are separate nullable DateTime members, so
        /// any of them may be absent independently.
        /// </summary>
        [DataMember(Name = "value-date", EmitDefaultValue = false)]
        public DateTime? ValueDate { get; set; }

        [DataMember(Name = "book-date", EmitDefaultValue = false)]
        public DateTime? BookDate { get; set; }

        [DataMember(Name = "transaction-time", EmitDefaultValue = false)]
        public DateTime? TransactionTime { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "transaction-code", EmitDefaultValue = false)]
        public string TransactionCode { get; set; }

        [DataMember(Name = "transaction-kind", EmitDefaultValue = true)]
        public string TransactionKind { get; set; }

        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }
    }
}
