/*
 * Wraps one page of WorkItem results with total count, page size, page number and page count, all
 * serialized beside the items.
 */
using BelneTo.Rest.DialogAPI.DataContracts.Models.UIFlow;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UIFlow
{
    [Serializable]
    [DataContract(Name = "workitems", Namespace = "dialog")]
    public class WorkItems
    {
        /// <summary>
        /// The four counts are set independently, and nothing here checks, for example, that 3
        /// pages of 20 can hold a total of 45.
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
        public List<WorkItem> Items { get; set; }

    }
}
