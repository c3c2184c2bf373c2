using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.ContentAPI.DataContracts.Models
{
    /// <summary>
    /// The Repository contract contains the information about a repository.
    /// </summary>
    [DataContract(Name = "repository", Namespace = "content-management")]
    [Serializable]
    public class Repository
    {
        /// <summary>
        /// The repository identifier.
        /// </summary>
        [DataMember(Name = "repository-id")]
        public string RepositoryId { get; set; }

        /// <summary>
        /// The name of repository.
        /// </summary>
        [DataMember(Name = "repository-name")]
        public string RepositoryName { get; set; }
    }

    /// <summary>
    /// The RepositoryList contracts contains the list of repository.
    /// </summary>
    [DataContract(Name = "repository-list", Namespace = "content-management")]
    [Serializable]
    public class RepositoryList
    {
        /// <summary>
        /// The repository list.
        /// </summary>
        [DataMember(Name = "repositories")]
        public System.Collections.Generic.List<Repository> Repositories { get; set; }
    }
}
