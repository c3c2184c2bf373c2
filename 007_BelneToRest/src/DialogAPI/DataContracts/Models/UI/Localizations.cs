/*
 * Paged list of Localization items, shaped like Languages but named "localizations" in the
 * "dialog" namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// Every member is a DataMember, so DataContractSerializer writes all of them, Items included.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "localizations")]
    public class Localizations
    {
        [DataMember(Name = "total-count")]
        public int TotalCount { get; set; }
        [DataMember(Name = "page-size")]
        public int PageSize { get; set; }
        [DataMember(Name = "page-number")]
        public int PageNumber { get; set; }
        /// <summary>
        /// Nothing here derives TotalPages from TotalCount and PageSize. For example, 45 items at
        /// page size 20 would need TotalPages set to 3.
        /// </summary>
        [DataMember(Name = "total-pages")]
        public int TotalPages { get; set; }
        [DataMember(Name = "items")]
        public List<Localization> Items { get; set; }
    }
}
