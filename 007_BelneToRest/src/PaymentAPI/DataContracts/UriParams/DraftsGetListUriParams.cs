using System;
using System.Runtime.Serialization;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for getting list of draft of payment transfers.
    /// </summary>
    [Serializable]
    [DataContract(Name = "drafts-get-list-uri-params", Namespace = "payment")]
    public class DraftsGetListUriParams
    {
        /// <summary>
        /// Receiver of draft or transfer.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Customer account.
        /// </summary>
        [DataMember(Name = "account", EmitDefaultValue = false)]
        public string Account { get; set; }

        /// <summary>
        /// Amount that filters searched drafts from the value.
        /// </summary>
        [DataMember(Name = "amount-from", EmitDefaultValue = true)]
        public decimal? AmountFrom { get; set; }

        /// <summary>
        /// Amount that filters searched drafts until the value.
        /// </summary>
        [DataMember(Name = "amount-to", EmitDefaultValue = true)]
        public decimal? AmountTo { get; set; }

        /// <summary>
        /// ISO 4217 code of the transfer currency.
        /// </summary>
        [DataMember(Name = "currency-code", EmitDefaultValue = false)]
        public string CurrencyCode { get; set; }
    }
}
