using System; 

namespace BelneTo.Rest.ProfileAPI.DataContracts.Models
{
	/// <summary>
	/// Class IndividualProfile
	/// </summary>

	[System.Runtime.Serialization.DataContract(Name = "individual-profile", Namespace = "profile")]
	[System.Serializable()]
	public class IndividualProfile
	{
		/// <summary>
		/// Gets or sets PartyNumber
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "party-number", EmitDefaultValue = false)]
		public string PartyNumber { get; set; }

		/// <summary>
		/// Gets or sets IsEmployee
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "is-employee", EmitDefaultValue = false)]
		public bool? IsEmployee { get; set; }

		/// <summary>
		/// Gets or sets LifecycleStatus
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "lifecycle-status", EmitDefaultValue = false)]
		public string LifecycleStatus { get; set; }

		/// <summary>
		/// Gets or sets Channel
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "channel", EmitDefaultValue = false)]
		public ChannelBehavior Channel { get; set; }

		/// <summary>
		/// Gets or sets Product
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "product", EmitDefaultValue = false)]
		public ProductUsage Product { get; set; }

		/// <summary>
		/// Gets or sets Demographic
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "demographic", EmitDefaultValue = false)]
		public DemographicProfile Demographic { get; set; }

		/// <summary>
		/// Gets or sets Customer
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "customer", EmitDefaultValue = false)]
		public CustomerProfile Customer { get; set; }

		/// <summary>
		/// Gets or sets Financial
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "financial", EmitDefaultValue = false)]
		public IndividualFinancialProfile Financial { get; set; }

		/// <summary>
		/// Gets or sets Household
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "household", EmitDefaultValue = false)]
		public HouseholdProfile Household { get; set; }

		/// <summary>
		/// Gets or sets Social
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "social", EmitDefaultValue = false)]
		public SocialMediaBehavior Social { get; set; }
	}
}
