using System; 

namespace BelneTo.Rest.ProfileAPI.DataContracts.Models
{
	/// <summary>
	/// Class OrganizationProfile
	/// </summary>

	[System.Runtime.Serialization.DataContract(Name = "organization-profile", Namespace = "profile")]
	[System.Serializable()]
	public class OrganizationProfile
	{
		/// <summary>
		/// Gets or sets PartyNumber
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "party-number", EmitDefaultValue = false)]
		public string PartyNumber { get; set; }

		/// <summary>
		/// Gets or sets LegalStructure
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "legal-structure", EmitDefaultValue = false)]
		public string LegalStructure { get; set; }

		/// <summary>
		/// Gets or sets OrganizationPurpose
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "organization-purpose", EmitDefaultValue = false)]
		public string OrganizationPurpose { get; set; }

		/// <summary>
		/// Gets or sets IsSoleTrader
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "is-sole-trader", EmitDefaultValue = false)]
		public bool? IsSoleTrader { get; set; }

		/// <summary>
		/// Gets or sets YearsOfOperation
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "years-of-operation", EmitDefaultValue = false)]
		public int? YearsOfOperation { get; set; }

		/// <summary>
		/// Gets or sets NumberOfEmployees
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "number-of-employees", EmitDefaultValue = false)]
		public int? NumberOfEmployees { get; set; }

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
		/// Gets or sets Customer
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "customer", EmitDefaultValue = false)]
		public CustomerProfile Customer { get; set; }
	}
}
