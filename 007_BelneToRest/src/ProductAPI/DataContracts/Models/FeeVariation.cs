using System;
namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
	/// <summary>
	/// Class FeeVariation
	/// </summary> 
	[System.Runtime.Serialization.DataContract(Name = "fee-variation", Namespace = "product")]
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(Namespace = "http://vendor.example/product")]
	public class FeeVariation : PriceVariation
	{
		/// <summary>
		/// Gets or sets FixedAmount
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "fixed-amount", EmitDefaultValue = false)]
		public Currency FixedAmount { get; set; }
	}
}
