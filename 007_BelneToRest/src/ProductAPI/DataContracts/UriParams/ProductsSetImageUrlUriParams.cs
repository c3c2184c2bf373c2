using System;

namespace BelneTo.Rest.ProductAPI.DataContracts.UriParams
{
	/// <summary>
	/// Class ProductsSetImageUrlUriParams
	/// </summary> 	
	[System.Runtime.Serialization.DataContract(Name = "products-set-image-url-uri-params", Namespace = "product")]
	[System.Serializable()]
	public class ProductsSetImageUrlUriParams
	{
		/// <summary>
		/// Gets or sets ProductCode
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "product-code")]
		[System.ComponentModel.DataAnnotations.RequiredAttribute()]
		public string ProductCode { get; set; }
	}
}
