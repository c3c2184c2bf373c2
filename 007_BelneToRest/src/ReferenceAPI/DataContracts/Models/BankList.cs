using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.Models
{
    /// <summary>
    /// Represents paginated list of bank
    /// </summary>
	[DataContract(Name = "bank-list", Namespace = "reference")]
    [Serializable]
	public class BankList : BelneTo.Rest.Common.DataContracts.PagedList
    {
        /// <summary>
        /// Gets or sets list of Banks
        /// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<Bank> Items { get; set; }
	}
}
