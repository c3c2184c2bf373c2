/*
 * Defines the account shape used by the account-data contract. It holds an identifying number, two
 * dates, currency, status fields, display settings and a nested balance list. Every member except
 * image-url is left out of data contract output when it is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.Models {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "account")]
    public class Account {
        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "effective-date", EmitDefaultValue = false)]
        public DateTime? EffectiveDate { get; set; }

        [DataMember(Name = "status-date", EmitDefaultValue = false)]
        public DateTime? StatusDate { get; set; }

        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "posting-status", EmitDefaultValue = false)]
        public string PostingStatus { get; set; }

        [DataMember(Name = "kind", EmitDefaultValue = false)]
        public string Kind { get; set; }

        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        /// <summary>
        /// Unlike the other members, image-url is written even when null. An account with only
        /// AccountNumber set serializes as account-number plus an explicit null image-url.
        /// </summary>
        [DataMember(Name = "image-url", EmitDefaultValue = true)]
        public string ImageUrl { get; set; }

        [DataMember(Name = "balances", EmitDefaultValue = false)]
        public List<Balance> Balances { get; set; }
    }
}
