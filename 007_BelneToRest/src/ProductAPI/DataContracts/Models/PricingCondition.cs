using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// Composit data structure that contains product conditions for specified
    /// effective date for different currencies.
    ///   </summary>
    [Serializable]
    [DataContract(Name = "pricing-condition", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    public class PricingCondition
    {
        /// <summary>
        /// Pricing condition title.
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }

        /// <summary>
        /// Date when conditions are applicable.
        /// </summary>
        [DataMember(Name = "effective-date", EmitDefaultValue = false)]
        public DateTime? EffectiveDate { get; set; }

        /// <summary>
        /// Currencies for which given conditions applies.
        /// </summary>
        [DataMember(Name = "currencies", EmitDefaultValue = false)]
        public List<string> Currencies { get; set; }
    }
}
