/*
 * Postal address carried both as one preformatted string and as separate parts such as street,
 * number, postal code, locality and country. All parts are strings, including street-number and
 * postal-code, so values with letters or leading zeros pass through unchanged.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	/// <summary>
	/// The XmlRoot namespace applies only to XmlSerializer, while the data contract namespace stays
	/// "location".
	/// </summary>
	[Serializable]
	[DataContract(Name="address", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class Address
	{
		/// <summary>
		/// Formatted full address
		/// </summary>
		[DataMember(Name = "formatted", EmitDefaultValue = false)]
		public string Formatted { get; set; }

		/// <summary>
		/// street
		/// </summary>
		[DataMember(Name = "street", EmitDefaultValue = false)]
		public string Street { get; set; }

		/// <summary>
		/// street-number
		/// </summary>
		[DataMember(Name = "street-number", EmitDefaultValue = false)]
		public string StreetNumber { get; set; }

		/// <summary>
		/// postal-code
		/// </summary>
		[DataMember(Name = "postal-code", EmitDefaultValue = false)]
		public string PostalCode { get; set; }

		/// <summary>
		/// locality
		/// </summary>
		[DataMember(Name = "locality", EmitDefaultValue = false)]
		public string Locality { get; set; }

		/// <summary>
		/// country
		/// </summary>
		[DataMember(Name = "country", EmitDefaultValue = false)]
		public string Country { get; set; }
	}
}
