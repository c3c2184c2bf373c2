/*
 * Describes one page by id, optional type, title key and home-page flag, and lists the Zone
 * objects laid out on it.
 */
namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    [Serializable]
    [DataContract(Name = "page", Namespace = "dialog")]
    public class Page
    {
        [DataMember(Name = "page-id")]
        public int PageId { get; set; }

        [DataMember(Name = "page-type")]
        public int? PageType { get; set; }

        [DataMember(Name = "title-key")]
        public int? TitleKey { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        /// <summary>
        /// This is a nullable bool, so a page can leave the home-page flag unset rather than false.
        /// </summary>
        [DataMember(Name = "is-home-page")]
        public bool? IsHomePage { get; set; }

        [DataMember(Name = "zones")]
        public List<Zone> Zones { get; set; }
    }
}
