/*
 * Wraps one page of StorageItem results with the paging figures that describe the whole result
 * set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Storage
{
    [Serializable]
    [DataContract(Name = "storage-values", Namespace = "dialog")]
    public class StorageItems
    {
        /// <summary>
        /// Nothing here derives one count from another, so the producer sets all four; for example,
        /// 45 items at 20 per page span 3 pages.
        /// </summary>
        [DataMember(Name = "total-count")]
        public int TotalCount { get; set; }

        [DataMember(Name = "page-size")]
        public int PageSize { get; set; }

        [DataMember(Name = "page-number")]
        public int PageNumber { get; set; }

        [DataMember(Name = "total-pages")]
        public int TotalPages { get; set; }

        [DataMember(Name = "items")]
        public List<StorageItem> Items { get; set; }
    }
}
