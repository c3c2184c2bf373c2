using BelneTo.Rest.Common.Attributes;
using System; 


namespace BelneTo.Rest.ProfileAPI.DataContracts.Models
{
	/// <summary>
	/// Class CustomerProfile
	/// </summary>

	[System.Runtime.Serialization.DataContract(Name = "customer-profile", Namespace = "profile")]
	[System.Serializable()]
	public class CustomerProfile
	{
		/// <summary>
		/// Gets or sets Kind
		/// </summary>
		[Discriminator]
		[System.Runtime.Serialization.DataMember(Name = "kind", EmitDefaultValue = false)]
		public string Kind { get; set; }

		/// <summary>
		/// Gets or sets Status
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "status", EmitDefaultValue = false)]
		public string Status { get; set; }

		/// <summary>
		/// Gets or sets Segment
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "segment", EmitDefaultValue = false)]
		public string Segment { get; set; }

		/// <summary>
		/// Gets or sets RelationshipAgeWithBank
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "relationship-age-with-bank", EmitDefaultValue = false)]
		public int? RelationshipAgeWithBank { get; set; }

		/// <summary>
		/// Gets or sets LifetimeValue
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "lifetime-value", EmitDefaultValue = false)]
		public decimal? LifetimeValue { get; set; }

		/// <summary>
		/// Gets or sets CreditScore
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "credit-score", EmitDefaultValue = false)]
		public int? CreditScore { get; set; }

		/// <summary>
		/// Gets or sets RetentionScore
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "retention-score", EmitDefaultValue = false)]
		public int? RetentionScore { get; set; }

		}
}
