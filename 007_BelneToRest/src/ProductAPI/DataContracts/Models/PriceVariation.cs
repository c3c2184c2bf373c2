using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// Variation on product price. User for discount variation on interest rate or fee
    /// </summary>
    [Serializable]
    [DataContract(Name = "price-variation", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    public class PriceVariation
    {
        /// <summary>
        /// The identification of variation origin or source tying. This could be either channel or any other source that
        /// could provide favorization of variation.
        /// </summary>
        [DataMember(Name = "origin", EmitDefaultValue = false)]
        public string Origin { get; set; }

        /// <summary>
        /// The identification of benefit source that could produce price variation.
        /// </summary>
        [DataMember(Name = "benefit-source-id", EmitDefaultValue = false)]
        public string BenefitSourceId { get; set; }

        /// <summary>
        /// The identification of benefit that could produce price variation.
        /// </summary>
        [DataMember(Name = "benefit-id", EmitDefaultValue = false)]
        public string BenefitId { get; set; }

        /// <summary>
        /// The description of variation.
        /// </summary>
        [DataMember(Name = "variation-description", EmitDefaultValue = false)]
        public string VariationDescription { get; set; }

        /// <summary>
        /// The applicability expression. Deeper in this model there are avaliable items that could react on being singed as applicable with this expression.
        /// </summary>
        [DataMember(Name = "applicability-expression", EmitDefaultValue = false)]
        public string ApplicabilityExpression { get; set; }

        /// <summary>
        /// Variation value expressed in percentige.
        /// </summary>
        [DataMember(Name = "percentage", EmitDefaultValue = false)]
        public decimal? Percentage { get; set; }
    }
}
