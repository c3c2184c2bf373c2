/*
 * Gives the nominal rate inside DepositTerms its own contract name as a separate type.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// It adds no members; period and percentage come from InterestRate.
    /// </summary>
    [DataContract(Name="deposit-terms_nominal-interest-rate", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class DepositTermsNominalInterestRate : InterestRate
    {
    }
}
