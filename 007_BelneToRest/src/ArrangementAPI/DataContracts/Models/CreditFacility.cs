/*
 * Extends the account arrangement with a nullable credit limit amount and a nullable maturity
 * date. CreditCardFacility declares the same two members and adds a revolving percentage.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "credit-facility", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class CreditFacility : AccountArrangement
    {
        [DataMember(Name = "limit-amount", EmitDefaultValue = false)]
        public decimal? LimitAmount { get; set; }

        [DataMember(Name = "maturity-date", EmitDefaultValue = false)]
        public DateTime? MaturityDate { get; set; }
    }
}
