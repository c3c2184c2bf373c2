/*
 * Page of Facility items. Paging members come from PagedList, and this class adds the "items"
 * list, which is omitted only when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="facilities", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class Facilities : PagedList
	{
		/// <summary>
		/// items
		/// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<Facility> Items { get; set; }
	}
}
