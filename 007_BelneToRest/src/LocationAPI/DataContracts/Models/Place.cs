using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	/// <summary>
	/// A place with its code, names, postal code and location. The administrative division appears
	/// both as a name string and as a code.
	/// </summary>
	[Serializable]
	[DataContract(Name="place", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class Place
	{
		/// <summary>
		/// Unique place code
		/// </summary>
		[DataMember(Name = "place-code", EmitDefaultValue = false)]
		public string PlaceCode { get; set; }

		/// <summary>
		/// Name of the place
		/// </summary>
		[DataMember(Name = "name", EmitDefaultValue = false)]
		public string Name { get; set; }

		/// <summary>
		/// Name of the place in other languages
		/// </summary>
		[DataMember(Name = "translated-name", EmitDefaultValue = false)]
		public string TranslatedName { get; set; }

		/// <summary>
		/// Place postal code
		/// </summary>
		[DataMember(Name = "postal-code", EmitDefaultValue = false)]
		public string PostalCode { get; set; }

		/// <summary>
		/// coordinates
		/// </summary>
		[DataMember(Name = "coordinates", EmitDefaultValue = false)]
		public Coordinates Coordinates { get; set; }

		/// <summary>
		/// Element type
		/// </summary>
		[DataMember(Name = "kind", EmitDefaultValue = false)]
		public string Kind { get; set; }

		/// <summary>
		/// The administrative division to which this place belongs
		/// </summary>
		[DataMember(Name = "administrative-division", EmitDefaultValue = false)]
		public string AdministrativeDivision { get; set; }

		/// <summary>
		/// administrative-division-code
		/// </summary>
		[DataMember(Name = "administrative-division-code", EmitDefaultValue = false)]
		public string AdministrativeDivisionCode { get; set; }

		/// <summary>
		/// shipping-allowed
		/// </summary>
		[DataMember(Name = "shipping-allowed", EmitDefaultValue = false)]
		public bool? ShippingAllowed { get; set; }
	}
}
