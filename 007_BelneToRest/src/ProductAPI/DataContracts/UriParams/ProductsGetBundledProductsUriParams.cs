using System;

namespace BelneTo.Rest.ProductAPI.DataContracts.UriParams
{
	/// <summary>
	/// Class ProductsGetBundledProductsUriParams
	/// </summary> 	
	[System.Runtime.Serialization.DataContract(Name = "products-get-bundled-products-uri-params", Namespace = "product")]
	[System.Serializable()]
	public class ProductsGetBundledProductsUriParams
	{
		/// <summary>
		/// Gets or sets ChannelCode
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "channel-code", EmitDefaultValue = false)]
		public string ChannelCode { get; set; }

		/// <summary>
		/// Gets or sets CampaignCode
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "campaign-code", EmitDefaultValue = false)]
		public string CampaignCode { get; set; }

		/// <summary>
		/// Gets or sets ProductCode
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "product-code", EmitDefaultValue = false)]
		public string ProductCode { get; set; }

	}
}
