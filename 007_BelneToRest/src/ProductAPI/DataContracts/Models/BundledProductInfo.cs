/*
 * A data contract in the product namespace made of three optional strings: a product code, a name
 * and a kind.
 */
namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// A product bundled with another, as listed by BundledProductList.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "bundled-product-info", Namespace = "product")]
    public class BundledProductInfo
    {
        /// <summary>
        /// EmitDefaultValue = false drops a null member from the serialized output instead of
        /// writing it as nil. The two members below work the same way.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "product-code", EmitDefaultValue = false)]
        public string ProductCode { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "kind", EmitDefaultValue = false)]
        public string Kind { get; set; }
    }
}
