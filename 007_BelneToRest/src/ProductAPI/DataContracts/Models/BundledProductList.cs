using System; 

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
	/// <summary>
	/// Class BundledProductList
	/// </summary>	

	[System.Runtime.Serialization.DataContract(Name = "bundled-product-list", Namespace = "product")]
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(Namespace = "http://vendor.example/product")]
	public class BundledProductList
	{
		/// <summary>
		/// Gets or sets Products
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "products", EmitDefaultValue = false)]
		public System.Collections.Generic.List<BundledProductInfo> Products { get; set; }
	}
}
