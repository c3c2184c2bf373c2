/*
 * Paging parameters for listing repositories, serialized as page and page-size in the
 * content-management contract namespace.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.ContentAPI.DataContracts.UriParams
{
    [DataContract(Name = "repository-query", Namespace = "content-management")]
    [Serializable]
    public class RepositoryQuery
    {
        [DataMember(Name = "page")]
        public int Page { get; set; }

        [DataMember(Name = "page-size")]
        public int PageSize { get; set; }
    }
}
