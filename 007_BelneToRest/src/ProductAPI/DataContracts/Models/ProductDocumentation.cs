using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// Single document object.
    /// </summary>
    [Serializable]
    [DataContract(Name = "product-documentation", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    public class ProductDocumentation
    {
        /// <summary>
        /// Product code which binds the document with the product.
        /// </summary>
        [DataMember(Name = "product-code", EmitDefaultValue = false)]
        public string ProductCode { get; set; }

        /// <summary>
        /// Document type.
        /// </summary>
        [DataMember(Name = "document-type", EmitDefaultValue = false)]
        public string DocumentType { get; set; }

        /// <summary>
        /// Work item kind where document is used (account opening, process card application, process express credit application, etc...)
        /// </summary>
        [DataMember(Name = "work-item-kind", EmitDefaultValue = false)]
        public string WorkItemKind { get; set; }

        /// <summary>
        /// Document review period.
        /// </summary>
        [DataMember(Name = "document-review-period", EmitDefaultValue = false)]
        public string DocumentReviewPeriod { get; set; }

        /// <summary>
        /// Indicates whether document is mandatory for selected product.
        /// </summary>
        [DataMember(Name = "is-mandatory", EmitDefaultValue = false)]
        public bool? IsMandatory { get; set; }

        /// <summary>
        /// Work item phase where document is used.
        /// </summary>
        [DataMember(Name = "work-item-phase", EmitDefaultValue = false)]
        public string WorkItemPhase { get; set; }
    }
}
