/*
 * Holds a page of Localization entries with its own nullable paging counters, the same way
 * Languages does, without inheriting PagedList.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "localizations", Namespace = "dialog")]
    public class Localizations
    {
        /// <summary>
        /// Each counter is left out only when null, so an explicit 0 still appears in the output.
        /// </summary>
        [DataMember(Name = "total-count", EmitDefaultValue = false)]
        public int? TotalCount { get; set; }

        [DataMember(Name = "page-size", EmitDefaultValue = false)]
        public int? PageSize { get; set; }

        [DataMember(Name = "page-number", EmitDefaultValue = false)]
        public int? PageNumber { get; set; }

        [DataMember(Name = "total-pages", EmitDefaultValue = false)]
        public int? TotalPages { get; set; }

        /// <summary>
        /// A null list is left out.
        /// </summary>
        [DataMember(Name = "localizations", EmitDefaultValue = false)]
        public List<Localization> LocalizationsProperty { get; set; }
    }
}
