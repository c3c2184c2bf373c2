/*
 * One page of mandate assignments with its paging figures: total count, page size, page number and
 * total pages.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "mandate-assigments-list", Namespace = "order")]
    public class MandateAssigmentsList
    {
        /// <summary>
        /// The paging figures are nullable and set by whoever builds the page; nothing here derives
        /// TotalPages from TotalCount and PageSize.
        /// </summary>
        [DataMember(Name = "total-count", EmitDefaultValue = false)]
        public int? TotalCount { get; set; }

        [DataMember(Name = "page-size", EmitDefaultValue = false)]
        public int? PageSize { get; set; }

        [DataMember(Name = "page-number", EmitDefaultValue = false)]
        public int? PageNumber { get; set; }

        [DataMember(Name = "total-pages", EmitDefaultValue = false)]
        public int? TotalPages { get; set; }

        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<MandateAssigment> Items { get; set; }
    }
}
