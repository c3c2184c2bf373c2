/*
 * Paging metadata for list results: counts, page size, current page and sort settings, in the
 * account-data namespace.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    [DataContract(Name = "paged-list", Namespace = "account-data")]
    public class PagedList
    {
        /// <summary>
        /// EmitDefaultValue false omits members left null; a count of 0 is not the default of int?
        /// and is still written.
        /// </summary>
        [DataMember(Name = "total-count", EmitDefaultValue = false)]
        public int? TotalCount { get; set; }

        [DataMember(Name = "page-size", EmitDefaultValue = false)]
        public int? PageSize { get; set; }

        [DataMember(Name = "page", EmitDefaultValue = false)]
        public int? Page { get; set; }

        [DataMember(Name = "total-pages", EmitDefaultValue = false)]
        public int? TotalPages { get; set; }

        [DataMember(Name = "sort-order", EmitDefaultValue = false)]
        public string SortOrder { get; set; }

        [DataMember(Name = "sort-by", EmitDefaultValue = false)]
        public string SortBy { get; set; }
    }
}
