using System;

namespace BelneTo.Rest.ProductAPI.DataContracts.UriParams
{
	/// <summary>
	/// Class ProductsGetDocumentationUriParams
	/// </summary> 	
	[System.Runtime.Serialization.DataContract(Name = "products-get-documentation-uri-params", Namespace = "product")]
	[System.Serializable()]
	public class ProductsGetDocumentationUriParams
	{
		/// <summary>
		/// Gets or sets ProductCode
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "product-code", EmitDefaultValue = false)]
		public string ProductCode { get; set; }

	}
}
