/*
 * Describes one currency exchange order, reusing Currency for the foreign, source, target and fee
 * amounts. Every member is optional on the wire: with EmitDefaultValue false, any null string,
 * Currency, rate or date is left out of the serialized output. ExchangeOrderList carries these in
 * a list, and InitiateStandingOrderCommand embeds one as its instruction details.
 */
using BelneTo.Rest.Common.DataContracts;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "exchange-order", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class ExchangeOrder
    {
        /// <summary>
        /// No Order is set, so DataContractSerializer writes the members sorted by data member
        /// name; credited-account therefore comes before order-id whatever the declaration order.
        /// </summary>
        [DataMember(Name = "order-id", EmitDefaultValue = false)] 
        public string OrderId { get; set; }
        [DataMember(Name = "customer-id", EmitDefaultValue = false)] 
        public string CustomerId { get; set; }
        [DataMember(Name = "debited-account", EmitDefaultValue = false)] 
        public string DebitedAccount { get; set; }
        [DataMember(Name = "credited-account", EmitDefaultValue = false)] 
        public string CreditedAccount { get; set; }
        [DataMember(Name = "foreign-currency", EmitDefaultValue = false)] 
        public Currency ForeignCurrency { get; set; }
        [DataMember(Name = "from-currency", EmitDefaultValue = false)] 
        public Currency FromCurrency { get; set; }
        [DataMember(Name = "to-currency", EmitDefaultValue = false)] 
        public Currency ToCurrency { get; set; }
        [DataMember(Name = "rate", EmitDefaultValue = false)] 
        public Nullable<decimal> Rate { get; set; }
        [DataMember(Name = "direction", EmitDefaultValue = false)] 
        public string Direction { get; set; }
        [DataMember(Name = "offer-id", EmitDefaultValue = false)] 
        public string OfferId { get; set; }
        [DataMember(Name = "status", EmitDefaultValue = false)] 
        public string Status { get; set; }
        /// <summary>
        /// The three timestamps are separate nullable values, and any left null is absent from the
        /// payload.
        /// </summary>
        [DataMember(Name = "status-date", EmitDefaultValue = false)] 
        public Nullable<DateTime> StatusDate { get; set; }
        [DataMember(Name = "originated", EmitDefaultValue = false)] 
        public Nullable<DateTime> Originated { get; set; }
        [DataMember(Name = "value-date", EmitDefaultValue = false)] 
        public Nullable<DateTime> ValueDate { get; set; }
        [DataMember(Name = "exchange-fee", EmitDefaultValue = false)] 
        public Currency ExchangeFee { get; set; }
    }
}
