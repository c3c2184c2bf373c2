/*
 * Adds no members of its own, so it serializes as the base arrangement under its own contract
 * name.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "electronic-acess-arrangement", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class ElectronicAcessArrangement : Arrangement
    { }
}
