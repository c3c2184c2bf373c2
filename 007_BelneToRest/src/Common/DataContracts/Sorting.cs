/*
 * Sort request holding the sort order and sort-by field as plain strings, with no check on their
 * values.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    [DataContract(Name = "sorting", Namespace = "")]
    public class Sorting
    {
        [DataMember(Name = "sort-order")]
        public string SortOrder { get; set; }

        [DataMember(Name = "sort-by")]
        public string SortBy { get; set; }
    }
}
