using System;

namespace BelneTo.Rest.ProductAPI.DataContracts.UriParams
{
	/// <summary>
	/// Class ProductsGetConditionsUriParams
	/// </summary> 	
	[System.Runtime.Serialization.DataContract(Name = "products-get-conditions-uri-params", Namespace = "product")]
	[System.Serializable()]
	public class ProductsGetConditionsUriParams
	{
		/// <summary>
		/// Gets or sets ProductCode
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "product-code", EmitDefaultValue = false)]
		public string ProductCode { get; set; }

	}
}
