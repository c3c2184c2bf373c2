/*
 * Wraps a page of UserPart items together with paging counts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "user-parts", Namespace = "dialog")]
    public class UserParts
    {
        /// <summary>
        /// Only Items has [DataMember], and a data-contract serializer writes only marked members,
        /// so these four counts stay out of the serialized form.
        /// </summary>
        public int TotalCount { get; set; }

        public int PageSize { get; set; }

        public int PageNumber { get; set; }

        public int TotalPages { get; set; }

        [DataMember(Name = "items")]
        public List<UserPart> Items { get; set; }
    }
}
