/*
 * Account shape in the accounting contract. It carries the same identifying, date, currency and
 * status members as the account-data account, plus a string sync-timestamp in place of nickname,
 * image and balances.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.Models {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "account")]
    public class Account {
        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "effective-date", EmitDefaultValue = false)]
        public DateTime? EffectiveDate { get; set; }

        [DataMember(Name = "status-date", EmitDefaultValue = false)]
        public DateTime? StatusDate { get; set; }

        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        /// <summary>
        /// Status, posting-status and kind are written even when null, whereas number, dates,
        /// currency and sync-timestamp drop out when unset.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = true)]
        public string Status { get; set; }

        [DataMember(Name = "posting-status", EmitDefaultValue = true)]
        public string PostingStatus { get; set; }

        [Discriminator]
        [DataMember(Name = "kind", EmitDefaultValue = true)]
        public string Kind { get; set; }

        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }
    }
}
