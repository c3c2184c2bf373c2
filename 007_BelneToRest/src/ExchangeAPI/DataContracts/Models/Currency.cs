/*
 * Pairs a decimal amount with a currency code; the orders, offers and commands in this namespace
 * embed it.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "currency", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class Currency
    {
        /// <summary>
        /// Unlike most members in these contracts, this one has EmitDefaultValue true, so an amount
        /// of 0 is still serialized.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = true)]
        public decimal Amount { get; set; }

        [DataMember(Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }
    }
}
