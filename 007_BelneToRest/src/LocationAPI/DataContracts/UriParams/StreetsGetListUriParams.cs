using System;
using System.Runtime.Serialization;
using BelneTo.Rest.LocationAPI.DataContracts.Models;

namespace BelneTo.Rest.LocationAPI.DataContracts.UriParams
{
	/// <summary>
	/// Filters for listing streets by a partial Street, a partial Place or a place code. Each null
	/// field is left out when serialized.
	/// </summary>
	[Serializable]
	[DataContract(Name = "streets-get-list-uri-params", Namespace ="location")]
	public class StreetsGetListUriParams
	{
		/// <summary>
		/// Allow filtering on provided street subset
		/// </summary>
		[DataMember(Name = "street", EmitDefaultValue = false)]
		public Street Street { get; set; }

		/// <summary>
		/// place
		/// </summary>
		[DataMember(Name = "place", EmitDefaultValue = false)]
		public Place Place { get; set; }

		/// <summary>
		/// place-code
		/// </summary>
		[DataMember(Name = "place-code", EmitDefaultValue = false)]
		public string PlaceCode { get; set; }
	}
}
