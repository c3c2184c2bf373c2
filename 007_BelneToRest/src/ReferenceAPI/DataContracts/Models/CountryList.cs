using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.Models
{
    /// <summary>
    /// Output model representing paginated list of countries
    /// </summary>
	[DataContract(Name = "country-list", Namespace = "reference")]
    [Serializable]
	public class CountryList : BelneTo.Rest.Common.DataContracts.PagedList
    {
        /// <summary>
        /// Gets or sets the list of Countries
        /// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<Country> Items { get; set; }
	}
}
