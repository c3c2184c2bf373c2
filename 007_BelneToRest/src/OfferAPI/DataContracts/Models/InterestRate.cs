/*
 * Describes a rate as a period string plus a nullable decimal percentage;
 * DepositTermsNominalInterestRate derives from it.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Because Percentage is nullable, an unset rate stays null and is omitted, while an explicit
    /// zero is still serialized.
    /// </summary>
    [DataContract(Name="interest-rate", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class InterestRate
    {
        /// <summary>
        /// Gets or Sets Period
        /// </summary>
        [DataMember(Name="period", EmitDefaultValue=false)]
        public string Period { get; set; }
    
        /// <summary>
        /// Gets or Sets Percentage
        /// </summary>
        [DataMember(Name="percentage", EmitDefaultValue=false)]
        public decimal? Percentage { get; set; }
    }
}
