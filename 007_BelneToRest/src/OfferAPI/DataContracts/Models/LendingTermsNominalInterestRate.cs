/*
 * Names the nominal rate inside LendingTerms as its own contract type.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Adds no members, so every serialized field comes from InterestRate.
        /// </summary>
        [Serializable]
        [DataContract(Name = "lending-terms_nominal-interest-rate", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class LendingTermsNominalInterestRate : InterestRate {
        }
}
