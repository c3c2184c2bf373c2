/*
 * Pairs an amount with a currency code.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "currency", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class Currency
    {
        /// <summary>
        /// Amount is a non-nullable decimal with EmitDefaultValue = true, so a zero amount is still
        /// written as 0 rather than omitted.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = true)]
        public decimal Amount { get; set; }

        [DataMember(Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }
    }
}
