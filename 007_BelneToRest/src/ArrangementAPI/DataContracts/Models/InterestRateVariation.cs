/*
 * Adds no members to PriceVariation. It gives the variation lists of the interest rate condition
 * their own contract name.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "interest-rate-variation", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class InterestRateVariation : PriceVariation
    { }
}
