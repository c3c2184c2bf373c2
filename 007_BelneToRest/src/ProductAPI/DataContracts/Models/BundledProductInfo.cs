namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// A product bundled with another, as listed by BundledProductList.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "bundled-product-info", Namespace = "product")]
    public class BundledProductInfo
    {
    }
}
