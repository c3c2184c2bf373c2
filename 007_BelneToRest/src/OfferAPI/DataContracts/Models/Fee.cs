using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// A fee may carry a Percentage, a FixedAmount, or both. Nothing here makes them exclusive, so
    /// consumers must handle either one being null.
    /// </summary>
    [DataContract(Name="fee", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class Fee
    {
        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [DataMember(Name="kind", EmitDefaultValue=false)]
        public string Kind { get; set; }
    
        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name="title", EmitDefaultValue=false)]
        public string Title { get; set; }
    
        /// <summary>
        /// Gets or Sets Percentage
        /// </summary>
        [DataMember(Name="percentage", EmitDefaultValue=false)]
        public decimal? Percentage { get; set; }
    
        /// <summary>
        /// Gets or Sets FixedAmount
        /// </summary>
        [DataMember(Name="fixed-amount", EmitDefaultValue=false)]
        public Currency FixedAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets Frequency
        /// </summary>
        [DataMember(Name="frequency", EmitDefaultValue=false)]
        public string Frequency { get; set; }
    }
}
