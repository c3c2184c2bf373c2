/*
 * Wraps a page of ZonePart items together with paging counts.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "zone-parts", Namespace = "dialog")]
    public class ZoneParts
    {
        /// <summary>
        /// These counts have no [DataMember], so a data-contract serializer leaves them out and
        /// serializes only the items list.
        /// </summary>
        public int TotalCount { get; set; }

        public int PageSize { get; set; }

        public int PageNumber { get; set; }

        public int TotalPages { get; set; }

        [DataMember(Name = "items")]
        public List<ZonePart> Items { get; set; }
    }
}
