using System;
using System.Collections.Generic;

namespace BelneTo.Rest.ProductAPI.DataContracts.UriParams
{
	/// <summary>
	/// Class ProductsGetListUriParams
	/// </summary> 	
	[System.Runtime.Serialization.DataContract(Name = "products-get-list-uri-params", Namespace = "product")]
	[System.Serializable()]
	public class ProductsGetListUriParams
	{
		/// <summary>
		/// Gets or sets Statuses
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "statuses", EmitDefaultValue = false)]
		public List<string> Statuses { get; set; }

		/// <summary>
		/// Gets or sets Kinds
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "kinds", EmitDefaultValue = false)]
		public List<string> Kinds { get; set; }

		/// <summary>
		/// Gets or sets Name
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "name", EmitDefaultValue = false)]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets ProductFamily
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "product-family", EmitDefaultValue = false)]
		public string ProductFamily { get; set; }

		/// <summary>
		/// Gets or sets ChannelCode
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "channel-code", EmitDefaultValue = false)]
		public string ChannelCode { get; set; }

		/// <summary>
		/// Gets or sets MemberOf
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "member-of", EmitDefaultValue = false)]
		public List<string> MemberOf { get; set; }

	}
}
