/*
 * Describes one interest rate on an arrangement by extending PricingCondition with its kind and
 * currency code. It also holds compounding and calendar basis settings, the rate itself, and
 * optional lower and upper bounds, with a list of variations for the rate and for each bound.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "interest-rate-condition", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class InterestRateCondition : PricingCondition
    {
        [DataMember(Name = "kind", EmitDefaultValue = false)]
        public string Kind { get; set; }

        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        /// <summary>
        /// IsCompound and IsFixed are nullable bools, so a false value is written while a null
        /// value is left out.
        /// </summary>
        [DataMember(Name = "is-compound", EmitDefaultValue = false)]
        public bool? IsCompound { get; set; }

        [DataMember(Name = "calendar-basis", EmitDefaultValue = false)]
        public string CalendarBasis { get; set; }

        [DataMember(Name = "rate", EmitDefaultValue = false)]
        public InterestRate Rate { get; set; }

        [DataMember(Name = "variations", EmitDefaultValue = false)]
        public List<InterestRateVariation> Variations { get; set; }

        /// <summary>
        /// The bounds reuse InterestRate, so each limit has its own base rate id, base value and
        /// spread.
        /// </summary>
        [DataMember(Name = "lower-limit", EmitDefaultValue = false)]
        public InterestRate LowerLimit { get; set; }

        [DataMember(Name = "lower-limit-variations", EmitDefaultValue = false)]
        public List<InterestRateVariation> LowerLimitVariations { get; set; }

        [DataMember(Name = "upper-limit", EmitDefaultValue = false)]
        public InterestRate UpperLimit { get; set; }

        [DataMember(Name = "upper-limit-variations", EmitDefaultValue = false)]
        public List<InterestRateVariation> UpperLimitVariations { get; set; }

        /// <summary>
        /// CalculatedRate is a separate stored decimal; nothing in this type derives it from Rate
        /// or from the variations.
        /// </summary>
        [DataMember(Name = "calculated-rate", EmitDefaultValue = false)]
        public decimal? CalculatedRate { get; set; }

        [DataMember(Name = "is-fixed", EmitDefaultValue = false)]
        public bool? IsFixed { get; set; }
    }
}
