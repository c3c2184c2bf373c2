/*
 * Holds a page of Language items with its own paging counters, without inheriting PagedList.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "languages", Namespace = "dialog")]
    public class Languages
    {
        /// <summary>
        /// The four counters are nullable and left out when null; an explicit 0 is still written,
        /// since only null is the default of int?.
        /// </summary>
        [DataMember(Name = "total-count", EmitDefaultValue = false)]
        public int? TotalCount { get; set; }

        [DataMember(Name = "page-size", EmitDefaultValue = false)]
        public int? PageSize { get; set; }

        [DataMember(Name = "page-number", EmitDefaultValue = false)]
        public int? PageNumber { get; set; }

        [DataMember(Name = "total-pages", EmitDefaultValue = false)]
        public int? TotalPages { get; set; }

        [DataMember(Name = "languages", EmitDefaultValue = false)]
        public List<Language> LanguagesProperty { get; set; }
    }
}
