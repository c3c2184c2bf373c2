/*
 * A price variation in the arrangement contract. It is made of string members for origin, benefit
 * source and benefit identifiers, a description and an applicability expression, plus a nullable
 * decimal percentage.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models {
    [XmlRoot(Namespace = "http://bank-services.example/arrangement")]
    [DataContract(Namespace = "arrangement", Name = "price-variation")]
    public class PriceVariation {
        [DataMember(Name = "origin", EmitDefaultValue = false)]
        public string Origin { get; set; }

        [DataMember(Name = "benefit-source-id", EmitDefaultValue = false)]
        public string BenefitSourceId { get; set; }

        [DataMember(Name = "benefit-id", EmitDefaultValue = false)]
        public string BenefitId { get; set; }

        [DataMember(Name = "variation-description", EmitDefaultValue = false)]
        public string VariationDescription { get; set; }

        /// <summary>
        /// ApplicabilityExpression is carried as a plain string, and nothing here parses or
        /// evaluates it. All members drop out of the output when null.
        /// </summary>
        [DataMember(Name = "applicability-expression", EmitDefaultValue = false)]
        public string ApplicabilityExpression { get; set; }

        [DataMember(Name = "percentage", EmitDefaultValue = false)]
        public decimal? Percentage { get; set; }
    }
}
