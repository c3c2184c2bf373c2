using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// Represents the interest rates calculcating formula. Basic rate can be expressed as value with
    /// relevant Id from the list of reference interest rates, as well as a single 
    /// value. Spread rate can be expressed as numerical value only.
    /// </summary>
    [Serializable]
    [DataContract(Name = "interest-rate", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    public class InterestRate
    {
        /// <summary>
        /// Represent identifier from the list of reference interest rates which value
        /// should be used for calculating the total product interest.
        /// </summary>
        [DataMember(Name = "base-rate-id", EmitDefaultValue = false)]
        public string BaseRateId { get; set; }

        /// <summary>
        /// Numerical value that should be used for calculating the total product
        /// interest.
        /// </summary>
        [DataMember(Name = "base-rate-value", EmitDefaultValue = false)]
        public decimal? BaseRateValue { get; set; }

        /// <summary>
        /// Spread interest rate value.
        /// </summary>
        [DataMember(Name = "spread-rate-value", EmitDefaultValue = false)]
        public decimal? SpreadRateValue { get; set; }
    }
}
