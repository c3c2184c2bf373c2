/*
 * Holds one non-price condition of an arrangement as free text: a category, a description and the
 * contract section it comes from. Each value is omitted when null.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "general-condition", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class GeneralCondition
    {
        [DataMember(Name = "category", EmitDefaultValue = false)]
        public string Category { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "contract-section", EmitDefaultValue = false)]
        public string ContractSection { get; set; }
    }
}
