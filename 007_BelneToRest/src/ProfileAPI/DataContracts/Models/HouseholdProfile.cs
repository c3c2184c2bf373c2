using System; 

namespace BelneTo.Rest.ProfileAPI.DataContracts.Models
{
	/// <summary>
	/// Class HouseholdProfile
	/// </summary>

	[System.Runtime.Serialization.DataContract(Name = "household-profile", Namespace = "profile")]
	[System.Serializable()]

	public class HouseholdProfile
	{
		/// <summary>
		/// Gets or sets HousingTenure
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "housing-tenure", EmitDefaultValue = false)]
		public string HousingTenure { get; set; }

		/// <summary>
		/// Gets or sets MonthlyIncome
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "monthly-income", EmitDefaultValue = false)]
		public decimal? MonthlyIncome { get; set; }
		
		/// <summary>
		/// Gets or sets Size
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "size", EmitDefaultValue = false)]
		public int? Size { get; set; }

		/// <summary>
		/// Gets or sets YearsAtAddress
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "years-at-address", EmitDefaultValue = false)]
		public int? YearsAtAddress { get; set; }

		/// <summary>
		/// Gets or sets DependentChildren
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "dependent-children", EmitDefaultValue = false)]
		public int? DependentChildren { get; set; }

		/// <summary>
		/// Gets or sets DependentAdults
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "dependent-adults", EmitDefaultValue = false)]
		public int? DependentAdults { get; set; }
	}
}
