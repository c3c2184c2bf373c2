using System; 

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
	/// <summary>
	/// Class CardAccessProduct
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "card-access-product", Namespace = "product")]
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(Namespace = "http://vendor.example/product")]

	public class CardAccessProduct : Product
	{
		/// <summary>
		/// Every instance created in code starts with Kind naming this contract, so callers need
		/// not set it. DataContractSerializer skips constructors, so deserialized objects get Kind
		/// from the payload instead.
		/// </summary>
		public CardAccessProduct()
		{
			// Keep this string equal to the DataContract name above.
			Kind = @"card-access-product";
		}
		/// <summary>
		/// Gets or sets CardKind
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "card-kind", EmitDefaultValue = false)]
		public string CardKind { get; set; }

		/// <summary>
		/// Gets or sets CardBrand
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "card-brand", EmitDefaultValue = false)]
		public string CardBrand { get; set; }

		/// <summary>
		/// Gets or sets DailyLimit
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "daily-limit", EmitDefaultValue = false)]
		public Currency DailyLimit { get; set; }

		/// <summary>
		/// Gets or sets DailyTransactionsLimit
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "daily-transactions-limit", EmitDefaultValue = false)]
		public int? DailyTransactionsLimit { get; set; }

		/// <summary>
		/// Gets or sets CardAccessProductChannels
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "card-access-product-channels", EmitDefaultValue = false)]
		public System.Collections.Generic.List<ProductAccessServiceChannel> CardAccessProductChannels { get; set; }
	}
}
