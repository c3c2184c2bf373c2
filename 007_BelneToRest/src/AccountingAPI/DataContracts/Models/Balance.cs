/*
 * One balance figure in the accounting contract. It holds currency, amount and local-currency
 * amount as nullable doubles, plus the owning account number, direction, balance kind, calculation
 * time and sync-timestamp.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.Models {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "balance")]
    public class Balance {
        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }

        [DataMember(Name = "amount-local", EmitDefaultValue = false)]
        public double? AmountLocal { get; set; }

        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Direction and balance-kind are written as explicit nulls when unset, and every other
        /// member is omitted. A balance with only Amount = 5 serializes as amount 5, direction null
        /// and balance-kind null.
        /// </summary>
        [DataMember(Name = "direction", EmitDefaultValue = true)]
        public string Direction { get; set; }

        [DataMember(Name = "balance-kind", EmitDefaultValue = true)]
        public string BalanceKind { get; set; }

        [DataMember(Name = "calculated", EmitDefaultValue = false)]
        public DateTime? Calculated { get; set; }

        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }
    }
}
