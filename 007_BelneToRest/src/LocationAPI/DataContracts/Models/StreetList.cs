/*
 * Page of Street results. The PagedList base carries the paging members, and "items" holds the
 * streets; a null list is not emitted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="street-list", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class StreetList : PagedList
	{
		/// <summary>
		/// items
		/// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<Street> Items { get; set; }
	}
}
