using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Amount always serializes, even at zero, since EmitDefaultValue is true and decimal is not
    /// nullable; an unset amount reads as 0 on the wire. Code is omitted when null. The data
    /// contract namespace "offer" differs from the XML root namespace.
    /// </summary>
    [DataContract(Name="currency", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class Currency
    {
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="amount", EmitDefaultValue=true)]
        public decimal Amount { get; set; }
    
        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="code", EmitDefaultValue=false)]
        public string Code { get; set; }
    }
}
