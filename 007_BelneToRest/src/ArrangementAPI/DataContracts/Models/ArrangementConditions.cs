/*
 * Groups an arrangement's conditions into three lists: fee conditions, interest rate conditions
 * and general conditions for anything else. A null list is left out of the output, while an empty
 * list is not the default value and is still written.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "arrangement-conditions", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class ArrangementConditions
    {
        [DataMember(Name = "fees", EmitDefaultValue = false)]
        public List<FeeCondition> Fees { get; set; }

        [DataMember(Name = "interest-rates", EmitDefaultValue = false)]
        public List<InterestRateCondition> InterestRates { get; set; }

        [DataMember(Name = "other", EmitDefaultValue = false)]
        public List<GeneralCondition> Other { get; set; }
    }
}
