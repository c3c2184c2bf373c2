/*
 * Describes one named zone on a page with its style, its template, a ZoneType value and the parts
 * placed in it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BelneTo.Rest.DialogAPI.DataContracts.Models.UI.Enums;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "zone", Namespace = "dialog")]
    public class Zone
    {
        [DataMember(Name = "_zone-part")]
        public int ZoneId { get; set; }

        [DataMember(Name = "page-id")]
        public int PageId { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }
        
        [DataMember(Name = "style")]
        public string Style { get; set; }
        
        [DataMember(Name = "template")]
        public string Template { get; set; }
        
        [DataMember(Name = "zone-type")]
        public ZoneType Type { get; set; }

        /// <summary>
        /// This is typed as UserPart rather than ZonePart, so each placement in a zone carries the
        /// per-user fields as well as the placement fields.
        /// </summary>
        [DataMember(Name = "zone-parts")]
        public List<UserPart> ZoneParts { get; set; }
    }
}
