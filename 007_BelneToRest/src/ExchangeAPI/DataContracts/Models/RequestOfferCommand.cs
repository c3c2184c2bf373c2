/*
 * Request for an exchange offer, with the same account, customer, currency and direction members
 * as InitiateOrderCommand but without rate or offer-id.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "request-offer-command", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class RequestOfferCommand
    {
        /// <summary>
        /// Every member uses EmitDefaultValue false, so an instance with all members null
        /// serializes with no member elements.
        /// </summary>
        [DataMember(Name = "customer-id", EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        [DataMember(Name = "debited-account", EmitDefaultValue = false)]
        public string DebitedAccount { get; set; }

        [DataMember(Name = "credited-account", EmitDefaultValue = false)]
        public string CreditedAccount { get; set; }

        /// <summary>
        /// These are three optional Currency objects, and any left null is not written.
        /// </summary>
        [DataMember(Name = "foreign-currency", EmitDefaultValue = false)]
        public Currency ForeignCurrency { get; set; }

        [DataMember(Name = "from-currency", EmitDefaultValue = false)] 
        public Currency FromCurrency { get; set; }

        [DataMember(Name = "to-currency", EmitDefaultValue = false)] 
        public Currency ToCurrency { get; set; }

        /// <summary>
        /// Direction is a free-form string; this type enforces no allowed values.
        /// </summary>
        [DataMember(Name = "direction", EmitDefaultValue = false)] 
        public string Direction { get; set; }
    }
}
