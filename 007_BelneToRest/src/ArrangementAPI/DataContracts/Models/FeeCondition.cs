/*
 * Describes one fee on an arrangement by extending PricingCondition with the fee kind, the service
 * it applies to, and the ways the fee is set. The fee can be a percentage, a fixed amount or both,
 * with optional lower and upper limits, a charging frequency and a list of variations.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "fee-condition", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class FeeCondition : PricingCondition
    {
        [DataMember(Name = "kind", EmitDefaultValue = false)]
        public string Kind { get; set; }

        [DataMember(Name = "service-code", EmitDefaultValue = false)]
        public string ServiceCode { get; set; }

        [DataMember(Name = "service-description", EmitDefaultValue = false)]
        public string ServiceDescription { get; set; }

        [DataMember(Name = "percentage", EmitDefaultValue = false)]
        public decimal? Percentage { get; set; }

        [DataMember(Name = "fixed-amount", EmitDefaultValue = false)]
        public Currency FixedAmount { get; set; }

        /// <summary>
        /// The variations are FeeVariation items, and each one can give its own fixed amount.
        /// </summary>
        [DataMember(Name = "variations", EmitDefaultValue = false)]
        public List<FeeVariation> Variations { get; set; }

        /// <summary>
        /// The lower and upper limits use Currency, so each bound carries its own amount and code.
        /// </summary>
        [DataMember(Name = "lower-limit", EmitDefaultValue = false)]
        public Currency LowerLimit { get; set; }

        [DataMember(Name = "upper-limit", EmitDefaultValue = false)]
        public Currency UpperLimit { get; set; }

        [DataMember(Name = "frequency", EmitDefaultValue = false)]
        public string Frequency { get; set; }
    }
}
