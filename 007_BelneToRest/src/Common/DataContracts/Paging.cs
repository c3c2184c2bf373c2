/*
 * Requested page size and page number, serialized as page-size and page-number.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    [DataContract(Name = "paging", Namespace = "")]
    public class Paging
    {
        /// <summary>
        /// DefaultValue is metadata only; a new Paging holds 0 in both properties until they are
        /// set.
        /// </summary>
        [DataMember(Name = "page-size")]
        [DefaultValue(10)]
        public int PageSize { get; set; }

        [DataMember(Name = "page-number")]
        [DefaultValue(1)]
        public int PageNumber { get; set; }
    }
}
