using System;
namespace BelneTo.Rest.ProfileAPI.DataContracts.Models
{
	/// <summary>
	/// Class DemographicProfile
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "demographic-profile", Namespace = "profile")]
	[System.Serializable()]
	public class DemographicProfile
	{
		/// <summary>
		/// Gets or sets Gender
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "gender", EmitDefaultValue = false)]
		public string Gender { get; set; }

		/// <summary>
		/// Gets or sets Age
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "age", EmitDefaultValue = false)]
		public int? Age { get; set; }

		/// <summary>
		/// Gets or sets CountryOfResidence
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "country-of-residence", EmitDefaultValue = false)]
		public string CountryOfResidence { get; set; }

		/// <summary>
		/// Gets or sets MaritalStatus
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "marital-status", EmitDefaultValue = false)]
		public string MaritalStatus { get; set; }

		/// <summary>
		/// Gets or sets HighestEducation
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "highest-education", EmitDefaultValue = false)]
		public string HighestEducation { get; set; }

		/// <summary>
		/// Gets or sets CurrentOccupation
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "current-occupation", EmitDefaultValue = false)]
		public string CurrentOccupation { get; set; }

		/// <summary>
		/// Gets or sets EmploymentStatus
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "employment-status", EmitDefaultValue = false)]
		public string EmploymentStatus { get; set; }

		/// <summary>
		/// Gets or sets YearsWithEmployer
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "years-with-employer", EmitDefaultValue = false)]
		public int? YearsWithEmployer { get; set; }

		/// <summary>
		/// Gets or sets WorkExperience
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "work-experience", EmitDefaultValue = false)]
		public int? WorkExperience { get; set; }

		/// <summary>
		/// Gets or sets PreferredLanguage
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "preferred-language", EmitDefaultValue = false)]
		public string PreferredLanguage { get; set; }

		}
}
