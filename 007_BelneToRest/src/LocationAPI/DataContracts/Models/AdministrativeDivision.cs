using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	/// <summary>
	/// An administrative region. The parent is held as a plain string rather than a nested object,
	/// so building a hierarchy means resolving parents by value.
	/// </summary>
	[Serializable]
	[DataContract(Name="administrative-division", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class AdministrativeDivision
	{
		/// <summary>
		/// administrative-division-code
		/// </summary>
		[DataMember(Name = "code", EmitDefaultValue = false)]
		public string Code { get; set; }

		/// <summary>
		/// Name of the administrative division e.g. Grad Beograd
		/// </summary>
		[DataMember(Name = "name", EmitDefaultValue = false)]
		public string Name { get; set; }

		/// <summary>
		/// Type of administrative division e.g. city
		/// </summary>
		[DataMember(Name = "kind", EmitDefaultValue = false)]
		public string Kind { get; set; }

		/// <summary>
		/// The administrative unit containing administrative-division object
		/// </summary>
		[DataMember(Name = "parent-administrative-division", EmitDefaultValue = false)]
		public string ParentAdministrativeDivision { get; set; }

		/// <summary>
		/// Country that it belongs to
		/// </summary>
		[DataMember(Name = "country", EmitDefaultValue = false)]
		public string Country { get; set; }
	}
}
