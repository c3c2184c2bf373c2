using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for getting list of standing orders.
    /// </summary>
    [DataContract(Name = "standing-orders-get-list-uri-params", Namespace = "payment")]
    public class StandingOrdersGetListUriParams
    {
        /// <summary>
        /// Set of Order Statuses. If none are specified, no filtering will be applied and all possible statuses will be returned.
        /// </summary>
        [DataMember(Name = "statuses", EmitDefaultValue = false)]
        public List<string> Statuses { get; set; }

        /// <summary>
        /// Order debtor account list. If not specified, no filtering will be applied. Accounts are passed in Account Identification format.
        /// </summary>
        [DataMember(Name = "debtor-account")]
        public string DebtorAccount { get; set; }

        /// <summary>
        /// Order creditor account list. If not specified, no filtering will be applied. Accounts are passed in Account Identification format.
        /// </summary>
        [DataMember(Name = "creditor-account")]
        public string CreditorAccount { get; set; }

        /// <summary>
        /// The amount used as filter (lower boundary).
        /// </summary>
        [DataMember(Name = "amount-low")]
        public decimal? AmountLow { get; set; }

        /// <summary>
        /// The amount used as filter (higher boundary).
        /// </summary>
        [DataMember(Name = "amount-high")]
        public decimal? AmountHigh { get; set; }

        /// <summary>
        /// Order types (one-off, repetitive).
        /// </summary>
        [DataMember(Name = "order-type")]
        public string OrderType { get; set; }

        /// <summary>
        /// Order currency. If not specified, no filtering will be applied.
        /// </summary>
        [DataMember(Name = "currency-code")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Order reference.
        /// </summary>
        [DataMember(Name = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Repetitive order first execution date.
        /// </summary>
        [DataMember(Name = "execution-option")]
        public string ExecutionOption { get; set; }
    }
}
