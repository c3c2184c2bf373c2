/*
 * Pairs a monetary amount, held as a Currency object, with a free-text source string.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Both members have EmitDefaultValue off, so a null Amount or Source is omitted rather than
    /// written as null.
    /// </summary>
    [DataContract(Name="income", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class Income
    {
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="amount", EmitDefaultValue=false)]
        public Currency Amount { get; set; }
    
        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [DataMember(Name="source", EmitDefaultValue=false)]
        public string Source { get; set; }
    }
}
