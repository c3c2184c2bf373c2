using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Calculated deposit terms. Every numeric member is nullable and omitted when null, so a
    /// missing value means it was not supplied, which is not the same as zero.
    /// </summary>
    [DataContract(Name="deposit-terms", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class DepositTerms
    {
        /// <summary>
        /// Gets or Sets PrincipalAmount
        /// </summary>
        [DataMember(Name="principal-amount", EmitDefaultValue=false)]
        public decimal? PrincipalAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets Term
        /// </summary>
        [DataMember(Name="term", EmitDefaultValue=false)]
        public string Term { get; set; }
    
        /// <summary>
        /// Gets or Sets NominalInterestRate
        /// </summary>
        [DataMember(Name="nominal-interest-rate", EmitDefaultValue=false)]
        public DepositTermsNominalInterestRate NominalInterestRate { get; set; }
    
        /// <summary>
        /// Gets or Sets InterestCalculationMethod
        /// </summary>
        [DataMember(Name="interest-calculation-method", EmitDefaultValue=false)]
        public string InterestCalculationMethod { get; set; }
    
        /// <summary>
        /// Gets or Sets InterestCalculationBasis
        /// </summary>
        [DataMember(Name="interest-calculation-basis", EmitDefaultValue=false)]
        public string InterestCalculationBasis { get; set; }
    
        /// <summary>
        /// Gets or Sets EfectiveInterestRate
        /// </summary>
        [DataMember(Name="efective-interest-rate", EmitDefaultValue=false)]
        public decimal? EfectiveInterestRate { get; set; }
    
        /// <summary>
        /// Gets or Sets TaxRate
        /// </summary>
        [DataMember(Name="tax-rate", EmitDefaultValue=false)]
        public decimal? TaxRate { get; set; }
    
        /// <summary>
        /// Gets or Sets InterestAmount
        /// </summary>
        [DataMember(Name="interest-amount", EmitDefaultValue=false)]
        public decimal? InterestAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets TaxAmount
        /// </summary>
        [DataMember(Name="tax-amount", EmitDefaultValue=false)]
        public decimal? TaxAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets PayoutAmount
        /// </summary>
        [DataMember(Name="payout-amount", EmitDefaultValue=false)]
        public decimal? PayoutAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets InterestType
        /// </summary>
        [DataMember(Name="interest-type", EmitDefaultValue=false)]
        public string InterestType { get; set; }
    
        /// <summary>
        /// Gets or Sets MaturityDate
        /// </summary>
        [DataMember(Name="maturity-date", EmitDefaultValue=false)]
        public DateTime? MaturityDate { get; set; }
    }
}
