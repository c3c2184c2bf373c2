/*
 * One page of Language items with its paging counts. The counts are non-nullable ints, so a page
 * built without setting them reports 0 for each.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// Each member has DataMember, so data contract serialization includes them all.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "languages")]
    public class Languages
    {
        [DataMember(Name = "total-count")]
        public int TotalCount { get; set; }
        [DataMember(Name = "page-size")]
        public int PageSize { get; set; }
        [DataMember(Name = "page-number")]
        public int PageNumber { get; set; }
        [DataMember(Name = "total-pages")]
        public int TotalPages { get; set; }
        /// <summary>
        /// Items is not initialized here. An unset list is written as null rather than as an empty
        /// list.
        /// </summary>
        [DataMember(Name = "items")]
        public List<Language> Items { get; set; }
    }
}
