using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// The list containing all product models.
    /// </summary>
    [Serializable]
    [DataContract(Name = "product-list", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    public class ProductList
    {
        /// <summary>
        /// The list of product models.
        /// </summary>
        [DataMember(Name = "products", EmitDefaultValue = false)]
        public List<Product> Products { get; set; }
    }
}
