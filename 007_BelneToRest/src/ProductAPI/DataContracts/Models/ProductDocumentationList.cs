using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// The document list.
    /// </summary>
    [Serializable]
    [DataContract(Name = "product-documentation-list", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    public class ProductDocumentationList
    {
        /// <summary>
        /// The list of product documents.
        /// </summary>
        [DataMember(Name = "documention", EmitDefaultValue = false)]
        public List<ProductDocumentation> Documention { get; set; }
    }
}
