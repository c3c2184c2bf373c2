/*
 * Collects the filters for listing transactions. These are account, card, currency, status,
 * channel and kind lists, a single direction, an amount range, a date range, and text fields for
 * description and party. Most members are omitted when null, but the two amount bounds are always
 * written.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.UriParams {
    [Serializable]
    [DataContract(Namespace = "account-data", Name = "transactions-get-list-uri-params")]
    public class TransactionsGetListUriParams {
        [DataMember(Name = "accounts", EmitDefaultValue = false)]
        public List<string> Accounts { get; set; }

        [DataMember(Name = "cards", EmitDefaultValue = false)]
        public List<string> Cards { get; set; }

        [DataMember(Name = "currencies", EmitDefaultValue = false)]
        public List<string> Currencies { get; set; }

        [DataMember(Name = "statuses", EmitDefaultValue = false)]
        public List<string> Statuses { get; set; }

        [DataMember(Name = "direction", EmitDefaultValue = false)]
        public string Direction { get; set; }

        [DataMember(Name = "channels", EmitDefaultValue = false)]
        public List<string> Channels { get; set; }

        [DataMember(Name = "kinds", EmitDefaultValue = false)]
        public List<string> Kinds { get; set; }

        /// <summary>
        /// AmountLow and AmountHigh keep EmitDefaultValue true. With AmountLow = 10 and AmountHigh
        /// unset, the output carries amount-low 10 and an explicit null amount-high, while a null
        /// DateFrom is simply absent.
        /// </summary>
        [DataMember(Name = "amount-low", EmitDefaultValue = true)]
        public decimal? AmountLow { get; set; }

        [DataMember(Name = "amount-high", EmitDefaultValue = true)]
        public decimal? AmountHigh { get; set; }

        /// <summary>
        /// The date bounds are nullable DateTime values and are left out of the output when unset.
        /// </summary>
        [DataMember(Name = "date-from", EmitDefaultValue = false)]
        public DateTime? DateFrom { get; set; }

        [DataMember(Name = "date-to", EmitDefaultValue = false)]
        public DateTime? DateTo { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "party-name", EmitDefaultValue = false)]
        public string PartyName { get; set; }

        [DataMember(Name = "party-identifier", EmitDefaultValue = false)]
        public string PartyIdentifier { get; set; }
    }
}
