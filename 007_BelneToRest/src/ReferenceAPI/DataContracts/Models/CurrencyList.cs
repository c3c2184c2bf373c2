using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.Models
{
    /// <summary>
    /// Represents paginated list of currency
    /// </summary>
	[DataContract(Name = "currency-list", Namespace = "reference")]
    [Serializable]
    public class CurrencyList : BelneTo.Rest.Common.DataContracts.PagedList
    {
        /// <summary>
        /// Gets or sets the list of currencies
        /// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<Currency> Items { get; set; }
	}
}
