/*
 * Extends PriceVariation with a fixed amount given as a Currency. It is the element type of the
 * variations list in FeeCondition.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "fee-variation", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class FeeVariation : PriceVariation
    {
        [DataMember(Name = "fixed-amount", EmitDefaultValue = false)]
        public Currency FixedAmount { get; set; }
    }
}
