/*
 * Expresses a rate as an optional base rate, identified by an id and given by a value, plus a
 * spread value. Any of the three may be null, and it is then omitted.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "interest-rate", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class InterestRate
    {
        [DataMember(Name = "base-rate-id", EmitDefaultValue = false)]
        public string BaseRateId { get; set; }

        [DataMember(Name = "base-rate-value", EmitDefaultValue = false)]
        public decimal? BaseRateValue { get; set; }

        [DataMember(Name = "spread-rate-value", EmitDefaultValue = false)]
        public decimal? SpreadRateValue { get; set; }
    }
}
