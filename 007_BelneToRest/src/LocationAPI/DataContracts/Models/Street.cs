using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	/// <summary>
	/// A street within a place, with alternative names and known house numbers. The place is
	/// referenced by name only, not by place code.
	/// </summary>
	[Serializable]
	[DataContract(Name="street", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class Street
	{
		/// <summary>
		/// Street name
		/// </summary>
		[DataMember(Name = "name", EmitDefaultValue = false)]
		public string Name { get; set; }

		/// <summary>
		/// Street alternative name: e.g. in another language
		/// </summary>
		[DataMember(Name = "alternative-names", EmitDefaultValue = false)]
		public List<string> AlternativeNames { get; set; }

		/// <summary>
		/// Stree globally unique id
		/// </summary>
		[DataMember(Name = "street-code", EmitDefaultValue = false)]
		public string StreetCode { get; set; }

		/// <summary>
		/// Name of the place to which the street belongs
		/// </summary>
		[DataMember(Name = "place-name", EmitDefaultValue = false)]
		public string PlaceName { get; set; }

		/// <summary>
		/// Country to which the street belongs
		/// </summary>
		[DataMember(Name = "country", EmitDefaultValue = false)]
		public string Country { get; set; }

		/// <summary>
		/// House numbers are strings, so values with letters or ranges fit; the list is omitted
		/// when null.
		/// </summary>
		[DataMember(Name = "street-numbers", EmitDefaultValue = false)]
		public List<string> StreetNumbers { get; set; }
	}
}
