using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Text blocks shown with a deposit offer. Each field is a preformatted string rather than a
    /// number, so amounts here are display text, not values to compute with. Null fields are left
    /// out of the output.
    /// </summary>
    [DataContract(Name="deposit-offer-text", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class DepositOfferText
    {
        /// <summary>
        /// Gets or Sets Common
        /// </summary>
        [DataMember(Name="common", EmitDefaultValue=false)]
        public CommonOfferText Common { get; set; }
    
        /// <summary>
        /// Gets or Sets DepositAmount
        /// </summary>
        [DataMember(Name="deposit-amount", EmitDefaultValue=false)]
        public string DepositAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets TaxInformation
        /// </summary>
        [DataMember(Name="tax-information", EmitDefaultValue=false)]
        public string TaxInformation { get; set; }
    
        /// <summary>
        /// Gets or Sets UnconditionalBenefits
        /// </summary>
        [DataMember(Name="unconditional-benefits", EmitDefaultValue=false)]
        public string UnconditionalBenefits { get; set; }
    
        /// <summary>
        /// Gets or Sets AutomaticRolloverConditions
        /// </summary>
        [DataMember(Name="automatic-rollover-conditions", EmitDefaultValue=false)]
        public string AutomaticRolloverConditions { get; set; }
    
        /// <summary>
        /// Gets or Sets InsuredDepositAmount
        /// </summary>
        [DataMember(Name="insured-deposit-amount", EmitDefaultValue=false)]
        public string InsuredDepositAmount { get; set; }
    }
}
