/*
 * Page of AdministrativeDivision items. It inherits its paging members from PagedList and adds
 * only the "items" list, which is omitted when null but written when empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="administrative-division-list", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class AdministrativeDivisionList : PagedList
	{
		/// <summary>
		/// items
		/// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<AdministrativeDivision> Items { get; set; }
	}
}
