/*
 * Describes an exchange offer with its validity limit, direction, currencies, rate, amounts and
 * fee. Its offer-id matches the member of the same name on InitiateOrderCommand and ExchangeOrder.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "offer", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class Offer
    {
        [DataMember(Name = "offer-id", EmitDefaultValue = false)] 
        public string OfferId { get; set; }

        [DataMember(Name = "customer-id", EmitDefaultValue = false)] 
        public string CustomerId { get; set; }

        /// <summary>
        /// The wire key is exactly valid-untill, and changing it changes the contract.
        /// </summary>
        [DataMember(Name = "valid-untill", EmitDefaultValue = false)] 
        public Nullable<DateTime> ValidUntill { get; set; }

        [DataMember(Name = "direction", EmitDefaultValue = false)] 
        public string Direction { get; set; }

        /// <summary>
        /// Unlike the commands and orders, foreign-currency here is a plain string, not a Currency
        /// object, so it has no amount of its own.
        /// </summary>
        [DataMember(Name = "foreign-currency", EmitDefaultValue = false)] 
        public string ForeignCurrency { get; set; }

        [DataMember(Name = "from-currency", EmitDefaultValue = false)] 
        public Currency FromCurrency { get; set; }

        [DataMember(Name = "to-currency", EmitDefaultValue = false)] 
        public Currency ToCurrency { get; set; }

        [DataMember(Name = "rate", EmitDefaultValue = false)] 
        public Nullable<decimal> Rate { get; set; }

        /// <summary>
        /// Amount and LocalAmount are nullable: a null value is omitted, while 0 is written.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = false)] 
        public Nullable<decimal> Amount { get; set; }

        [DataMember(Name = "local-amount", EmitDefaultValue = false)] 
        public Nullable<decimal> LocalAmount { get; set; }

        [DataMember(Name = "exchange-fee", EmitDefaultValue = false)] 
        public Currency ExchangeFee { get; set; }
    }
}
