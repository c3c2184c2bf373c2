using System;
namespace BelneTo.Rest.ProfileAPI.DataContracts.Models
{
	/// <summary>
	/// Class IndividualFinancialProfile
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "individual-financial-profile", Namespace = "profile")]
	[System.Serializable()]
	public class IndividualFinancialProfile
	{
		/// <summary>
		/// Gets or sets DisposableIncome
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "disposable-income", EmitDefaultValue = false)]
		public decimal? DisposableIncome { get; set; }

		/// <summary>
		/// Gets or sets RegularIncome
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "regular-income", EmitDefaultValue = false)]
		public decimal? RegularIncome { get; set; }

		/// <summary>
		/// Gets or sets AdditionalIncome
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "additional-income", EmitDefaultValue = false)]
		public decimal? AdditionalIncome { get; set; }

		/// <summary>
		/// Gets or sets NetWorth
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "net-worth", EmitDefaultValue = false)]
		public decimal? NetWorth { get; set; }

		/// <summary>
		/// Gets or sets CarOwnership
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "car-ownership", EmitDefaultValue = false)]
		public string CarOwnership { get; set; }

	}
}
