/*
 * Filter set for listing exchange orders by customer, statuses, date and amount ranges, currency
 * lists, directions and accounts. Lists and strings use EmitDefaultValue false and disappear when
 * null. The amount bounds use EmitDefaultValue true instead, so a null bound is still written, as
 * a nil element in DataContract XML or a null value in JSON.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "exchange-orders-get-list-uri-params", Namespace = "exchange")]
    public class ExchangeOrdersGetListUriParams
    {
        [DataMember(Name = "customer-id", EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        /// <summary>
        /// Statuses, currencies and directions are lists, so several values can be given for one
        /// filter.
        /// </summary>
        [DataMember(Name = "statuses", EmitDefaultValue = false)]
        public List<string> Statuses { get; set; }

        [DataMember(Name = "from-date", EmitDefaultValue = false)]
        public Nullable<DateTime> FromDate { get; set; }

        [DataMember(Name = "to-date", EmitDefaultValue = false)]
        public Nullable<DateTime> ToDate { get; set; }
        
        /// <summary>
        /// Each from/to pair bounds one amount, for example from-amount 100 with to-amount 500, and
        /// either side may be null.
        /// </summary>
        [DataMember(Name = "from-amount", EmitDefaultValue = true)]
        public Nullable<decimal> FromAmount { get; set; }

        [DataMember(Name = "to-amount", EmitDefaultValue = true)]
        public Nullable<decimal> ToAmount { get; set; }

        [DataMember(Name = "from-credited-amount", EmitDefaultValue = true)]
        public Nullable<decimal> FromCreditedAmount { get; set; }

        [DataMember(Name = "from-debited-amount", EmitDefaultValue = true)]
        public Nullable<decimal> FromDebitedAmount { get; set; }

        [DataMember(Name = "to-credited-amount", EmitDefaultValue = true)]
        public Nullable<decimal> ToCreditedAmount { get; set; }

        [DataMember(Name = "to-debited-amount", EmitDefaultValue = true)]
        public Nullable<decimal> ToDebitedAmount { get; set; }

        [DataMember(Name = "currencies", EmitDefaultValue = false)]
        public List<string> Currencies { get; set; }

        [DataMember(Name = "from-currencies", EmitDefaultValue = false)]
        public List<string> FromCurrencies { get; set; }

        [DataMember(Name = "to-currencies", EmitDefaultValue = false)]
        public List<string> ToCurrencies { get; set; }

        [DataMember(Name = "directions", EmitDefaultValue = false)]
        public List<string> Directions { get; set; }

        [DataMember(Name = "credited-account", EmitDefaultValue = false)]
        public string CreditedAccount { get; set; }

        [DataMember(Name = "debited-account", EmitDefaultValue = false)]
        public string DebitedAccount { get; set; }
    }
}
