/*
 * Request body for starting an exchange order. Its members mirror a subset of ExchangeOrder's,
 * without the order id, status, dates and fee.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "initiate-order-command", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class InitiateOrderCommand
    {
        [DataMember(Name = "customer-id", EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        [DataMember(Name = "debited-account", EmitDefaultValue = false)]
        public string DebitedAccount { get; set; }

        [DataMember(Name = "credited-account", EmitDefaultValue = false)]
        public string CreditedAccount { get; set; }

        /// <summary>
        /// ForeignCurrency, FromCurrency and ToCurrency are separate Currency objects, and any left
        /// null is dropped from the serialized body.
        /// </summary>
        [DataMember(Name = "foreign-currency", EmitDefaultValue = false)]
        public Currency ForeignCurrency { get; set; }

        [DataMember(Name = "from-currency", EmitDefaultValue = false)]
        public Currency FromCurrency { get; set; }

        [DataMember(Name = "to-currency", EmitDefaultValue = false)]
        public Currency ToCurrency { get; set; }

        /// <summary>
        /// A null rate is omitted rather than sent as 0.
        /// </summary>
        [DataMember(Name = "rate", EmitDefaultValue = false)]
        public Nullable<decimal> Rate { get; set; }

        [DataMember(Name = "direction", EmitDefaultValue = false)]
        public string Direction { get; set; }

        /// <summary>
        /// Uses the same offer-id name as Offer.OfferId, and null omits it.
        /// </summary>
        [DataMember(Name = "offer-id", EmitDefaultValue = false)]
        public string OfferId { get; set; }
    }
}
