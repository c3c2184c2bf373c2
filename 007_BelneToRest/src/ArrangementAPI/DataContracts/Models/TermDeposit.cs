/*
 * A term deposit arrangement that extends AccountArrangement with its term, maturity dates,
 * rollover settings and initial amount. It also holds an optional nested SavingsPlan, the expected
 * interest, and whether interest is capitalized on rollover. Every added member is nullable or a
 * reference and is omitted from output when unset.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models {
    [XmlRoot(Namespace = "http://bank-services.example/arrangement")]
    [DataContract(Namespace = "arrangement", Name = "term-deposit")]
    public class TermDeposit : AccountArrangement {
        [DataMember(Name = "term", EmitDefaultValue = false)]
        public string Term { get; set; }

        [DataMember(Name = "initial-maturity-date", EmitDefaultValue = false)]
        public DateTime? InitialMaturityDate { get; set; }

        [DataMember(Name = "rollover-option", EmitDefaultValue = false)]
        public string RolloverOption { get; set; }

        /// <summary>
        /// MaxRollovers and RolloverCount are independent nullable integers, and nothing here keeps
        /// the count within the maximum.
        /// </summary>
        [DataMember(Name = "max-rollovers", EmitDefaultValue = false)]
        public int? MaxRollovers { get; set; }

        [DataMember(Name = "rollover-count", EmitDefaultValue = false)]
        public int? RolloverCount { get; set; }

        [DataMember(Name = "next-maturity-date", EmitDefaultValue = false)]
        public DateTime? NextMaturityDate { get; set; }

        [DataMember(Name = "initial-amount", EmitDefaultValue = false)]
        public decimal? InitialAmount { get; set; }

        [DataMember(Name = "savings-plan", EmitDefaultValue = false)]
        public SavingsPlan SavingsPlan { get; set; }

        [DataMember(Name = "total-interest-at-maturity", EmitDefaultValue = false)]
        public decimal? TotalInterestAtMaturity { get; set; }

        /// <summary>
        /// InterestCapitalizationOnRollover is a nullable bool, so false is written while null is
        /// omitted.
        /// </summary>
        [DataMember(Name = "interest-capitalization-on-rollover", EmitDefaultValue = false)]
        public bool? InterestCapitalizationOnRollover { get; set; }
    }
}
