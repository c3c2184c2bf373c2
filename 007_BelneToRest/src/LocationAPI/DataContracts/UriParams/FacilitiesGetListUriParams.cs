using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.UriParams
{
	/// <summary>
	/// Query filters for listing facilities. Lat, long and radius use EmitDefaultValue true, so a
	/// null value is still written out rather than omitted; the string fields are dropped when
	/// null. Lat is decimal while long and radius are double.
	/// </summary>
	[Serializable]
	[DataContract(Name = "facilities-get-list-uri-params", Namespace ="location")]
	public class FacilitiesGetListUriParams
	{
		/// <summary>
		/// Kinds of facilities
		/// </summary>
		[DataMember(Name = "kinds", EmitDefaultValue = false)]
		public List<string> Kinds { get; set; }

		/// <summary>
		/// Provided services
		/// </summary>
		[DataMember(Name = "services", EmitDefaultValue = false)]
		public List<string> Services { get; set; }

		/// <summary>
		/// Filter for latitude
		/// </summary>
		[DataMember(Name = "lat", EmitDefaultValue = true, IsRequired = false)]
		public decimal? Lat { get; set; }

		/// <summary>
		/// Filter for longitude
		/// </summary>
		[DataMember(Name = "long", EmitDefaultValue = true, IsRequired = false)]
		public double? LongProperty { get; set; }

		/// <summary>
		/// Search radius in meters
		/// </summary>
		[DataMember(Name = "radius", EmitDefaultValue = true, IsRequired = false)]
		public double? Radius { get; set; }

		/// <summary>
		/// Search facilities for a given place
		/// </summary>
		[DataMember(Name = "place-code", EmitDefaultValue = false)]
		public string PlaceCode { get; set; }
	}
}
