using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// A general condition
    /// </summary>
    [Serializable]
    [DataContract(Name = "general-condition", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    public class GeneralCondition
    {
        /// <summary>
        /// The category to which this general condition belongs.
        /// </summary>
        [DataMember(Name = "category", EmitDefaultValue = false)]
        public string Category { get; set; }

        /// <summary>
        /// The description of this general condition.
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// The name of the contract section from which this general condition originated.
        /// </summary>
        [DataMember(Name = "contract-section", EmitDefaultValue = false)]
        public string ContractSection { get; set; }
    }
}
