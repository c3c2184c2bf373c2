using System;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
	/// <summary>
	/// Class CreditFacilityProduct
	/// </summary> 	
	[System.Runtime.Serialization.DataContract(Name = "credit-facility-product", Namespace = "product")]
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(Namespace = "http://vendor.example/product")]
	public class CreditFacilityProduct : Product
	{
		/// <summary>
		/// New instances are labelled with this contract's name without the caller setting Kind; a
		/// later assignment to Kind overrides it.
		/// </summary>
		public CreditFacilityProduct()
		{
			// Must match the DataContract name above; change both together.
			Kind = @"credit-facility-product";
		}
		/// <summary>
		/// Gets or sets MinimalRepaymentAmount
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "minimal-repayment-amount", EmitDefaultValue = false)]
		public Currency MinimalRepaymentAmount { get; set; }

		/// <summary>
		/// Gets or sets MinimalRepaymentPercentage
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "minimal-repayment-percentage", EmitDefaultValue = false)]
		public decimal? MinimalRepaymentPercentage { get; set; }

		/// <summary>
		/// Gets or sets FinancingKind
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "financing-kind", EmitDefaultValue = false)]
		public string FinancingKind { get; set; }
	}
}
