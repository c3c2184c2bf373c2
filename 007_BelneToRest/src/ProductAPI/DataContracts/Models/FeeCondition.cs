using BelneTo.Rest.Common.Attributes;
using System.Collections.Generic; 

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
	/// <summary>
	/// Class FeeCondition
	/// </summary>	

	[System.Runtime.Serialization.DataContract(Name = "fee-condition", Namespace = "product")]
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(Namespace = "http://vendor.example/product")]
	public class FeeCondition : PricingCondition
	{
		/// <summary>
		/// Gets or sets Kind
		/// </summary>
		[Discriminator]
		[System.Runtime.Serialization.DataMember(Name = "kind", EmitDefaultValue = false)]
		public string Kind { get; set; }

		/// <summary>
		/// Gets or sets ServiceCode
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "service-code", EmitDefaultValue = false)]
		public string ServiceCode { get; set; }

		/// <summary>
		/// Gets or sets ServiceDescription
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "service-description", EmitDefaultValue = false)]
		public string ServiceDescription { get; set; }

		/// <summary>
		/// Gets or sets Percentage
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "percentage", EmitDefaultValue = false)]
		public decimal? Percentage { get; set; }

		/// <summary>
		/// Gets or sets FixedAmount
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "fixed-amount", EmitDefaultValue = false)]
		public Currency FixedAmount { get; set; }

		/// <summary>
		/// Gets or sets Variations
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "variations", EmitDefaultValue = false)]
		public List<FeeVariation> Variations { get; set; }

		/// <summary>
		/// Gets or sets LowerLimit
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "lower-limit", EmitDefaultValue = false)]
		public Currency LowerLimit { get; set; }

		/// <summary>
		/// Gets or sets UpperLimit
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "upper-limit", EmitDefaultValue = false)]
		public Currency UpperLimit { get; set; }

		/// <summary>
		/// Gets or sets Frequency
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "frequency", EmitDefaultValue = false)]
		public string Frequency { get; set; }
	}
}
