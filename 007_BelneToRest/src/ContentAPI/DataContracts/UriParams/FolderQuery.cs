/*
 * Query-string parameter contracts for folder listing and folder search. FolderBaseQuery holds the
 * kind, subfolder flag and paging values that both share. FolderQuery adds sorting plus include
 * and trim lists, and FolderSearchQuery adds the search text, mode, fields and a content-search
 * flag.
 */
using System;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.ContentAPI.DataContracts.UriParams
{
    public abstract class FolderBaseQuery
    {
        /// <summary>
        /// Kind is the only member marked with the Discriminator attribute in these query types.
        /// </summary>
        [Discriminator]
        [DataMember(Name = "kind")]
        public string Kind { get; set; }

        [DataMember(Name = "subfolders")]
        public bool Subfolders { get; set; }

        [DataMember(Name = "page")]
        public int Page { get; set; }

        [DataMember(Name = "page-size")]
        public int PageSize { get; set; }

    }

    [DataContract(Name = "folder-query", Namespace = "content-management")]
    [Serializable]
    public class FolderQuery: FolderBaseQuery
    {
        [DataMember(Name = "sort-by")]
        public string SortBy { get; set; }

        [DataMember(Name = "sort-order")]
        public string SortOrder { get; set; }

        [DataMember(Name = "include")]
        public string[] Include { get; set; }

        [DataMember(Name = "trim")]
        public string[] Trim { get; set; }
    }


    [DataContract(Name = "folder-query", Namespace = "content-management")]
    [Serializable]
    public class FolderSearchQuery : FolderBaseQuery
    {
        [DataMember(Name = "q")]
        public string Query { get; set; }

        [DataMember(Name = "search-mode")]
        public string SearchMode { get; set; }

        [DataMember(Name = "search-fields")]
        public string[] SearchFields { get; set; }

        /// <summary>
        /// Being a bool, this stays false when the value is not supplied.
        /// </summary>
        [DataMember(Name = "search-content")]
        public bool SearchContent { get; set; }
    }
}
