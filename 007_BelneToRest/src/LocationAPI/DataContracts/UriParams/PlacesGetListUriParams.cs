using System;
using System.Runtime.Serialization;
using BelneTo.Rest.LocationAPI.DataContracts.Models;

namespace BelneTo.Rest.LocationAPI.DataContracts.UriParams
{
	/// <summary>
	/// Query filters for listing places. A null Place, code, country or division code is left out
	/// of the serialized form, so only set fields act as filters.
	/// </summary>
	[Serializable]
	[DataContract(Name = "places-get-list-uri-params", Namespace ="location")]
	public class PlacesGetListUriParams
	{
		/// <summary>
		/// Allow filtering based on the type of place object by providing its subset
		/// </summary>
		[DataMember(Name = "place", EmitDefaultValue = false)]
		public Place Place { get; set; }

		/// <summary>
		/// Search only places with code that contains given search string
		/// </summary>
		[DataMember(Name = "code", EmitDefaultValue = false)]
		public string Code { get; set; }

		/// <summary>
		/// Search only places that belong in a given country
		/// </summary>
		[DataMember(Name = "country", EmitDefaultValue = false)]
		public string Country { get; set; }

		/// <summary>
		/// Search for places by administrative division code
		/// </summary>
		[DataMember(Name = "administrative-division-code", EmitDefaultValue = false)]
		public string AdministrativeDivisionCode { get; set; }
	}
}
