/*
 * Search request: query text serialized as q, the fields to search, and a search mode string, all
 * null when not supplied.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    [DataContract(Name = "searchable", Namespace = "")]
    public class Searchable
    {
        [DataMember(Name = "q")]
        public string Query { get; set; }

        [DataMember(Name = "search-fields")]
        public string[] SearchFields { get; set; }

        [DataMember(Name = "search-mode")]
        public string SearchMode { get; set; }
    }
}
