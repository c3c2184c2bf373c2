/*
 * Page of Place results built like the other list types. PagedList supplies the paging members,
 * and "items" holds the places, omitted when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="place-list", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class PlaceList : PagedList
	{
		/// <summary>
		/// items
		/// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<Place> Items { get; set; }
	}
}
