/*
 * Extends the account arrangement with a credit limit, a maturity date and a revolving percentage.
 * All three are nullable, so unset values are dropped from the output.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "credit-card-facility", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class CreditCardFacility : AccountArrangement
    {
        /// <summary>
        /// LimitAmount and MaturityDate repeat the members of CreditFacility, because the two
        /// classes share only AccountArrangement as a base.
        /// </summary>
        [DataMember(Name = "limit-amount", EmitDefaultValue = false)]
        public decimal? LimitAmount { get; set; }

        [DataMember(Name = "maturity-date", EmitDefaultValue = false)]
        public DateTime? MaturityDate { get; set; }

        [DataMember(Name = "revolving-percentage", EmitDefaultValue = false)]
        public decimal? RevolvingPercentage { get; set; }
    }
}
