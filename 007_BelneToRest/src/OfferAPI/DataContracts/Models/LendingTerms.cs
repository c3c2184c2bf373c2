using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Contract for the lending terms of an offer, shared by the JSON and XML services. Every
        /// member uses EmitDefaultValue false, so a null amount, list or rate is left out of the
        /// output altogether. Readers must treat a missing element as unset, never as zero.
        /// EfectiveInterestRate keeps its spelling in both the property name and the wire name
        /// "efective-interest-rate", and renaming either would break clients that already use it.
        /// Term is free text and is passed on unparsed.
        /// </summary>
        [Serializable]
        [DataContract(Name = "lending-terms", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class LendingTerms   {
            /// <summary>
            /// Gets or Sets Amount
            /// </summary>
            [DataMember(Name="amount", EmitDefaultValue = false)]
            public Currency Amount { get; set; }

            /// <summary>
            /// Gets or Sets IndexationAmount
            /// </summary>
            [DataMember(Name="indexation-amount", EmitDefaultValue = false)]
            public Currency IndexationAmount { get; set; }

            /// <summary>
            /// Gets or Sets LocalAmount
            /// </summary>
            [DataMember(Name="local-amount", EmitDefaultValue = false)]
            public Currency LocalAmount { get; set; }

            /// <summary>
            /// Gets or Sets Term
            /// </summary>
            [DataMember(Name="term", EmitDefaultValue = false)]
            public string Term { get; set; }

            /// <summary>
            /// Gets or Sets NominalInterestRate
            /// </summary>
            [DataMember(Name="nominal-interest-rate", EmitDefaultValue = false)]
            public LendingTermsNominalInterestRate NominalInterestRate { get; set; }

            /// <summary>
            /// Gets or Sets InterestCalculationMethod
            /// </summary>
            [DataMember(Name="interest-calculation-method", EmitDefaultValue = false)]
            public string InterestCalculationMethod { get; set; }
            /// <summary>
            /// Gets or Sets InterestCalculationBasis
            /// </summary>
            [DataMember(Name="interest-calculation-basis", EmitDefaultValue = false)]
            public string InterestCalculationBasis { get; set; }

            /// <summary>
            /// Gets or Sets EfectiveInterestRate
            /// </summary>
            [DataMember(Name="efective-interest-rate", EmitDefaultValue = false)]
            public decimal? EfectiveInterestRate { get; set; }

            /// <summary>
            /// Gets or Sets MonthlyRepayment
            /// </summary>
            [DataMember(Name="monthly-repayment", EmitDefaultValue = false)]
            public Currency MonthlyRepayment { get; set; }

            /// <summary>
            /// Gets or Sets TotalInterest
            /// </summary>
            [DataMember(Name="total-interest", EmitDefaultValue = false)]
            public Currency TotalInterest { get; set; }

            /// <summary>
            /// Gets or Sets TotalRepayment
            /// </summary>
            [DataMember(Name="total-repayment", EmitDefaultValue = false)]
            public Currency TotalRepayment { get; set; }

            /// <summary>
            /// Gets or Sets TotalFees
            /// </summary>
            [DataMember(Name="total-fees", EmitDefaultValue = false)]
            public Currency TotalFees { get; set; }

            /// <summary>
            /// Gets or Sets Fees
            /// </summary>
            [DataMember(Name="fees", EmitDefaultValue = false)]
            public List<Fee> Fees { get; set; }
        }
}
