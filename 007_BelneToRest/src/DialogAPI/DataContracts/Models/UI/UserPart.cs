/*
 * Extends ZonePart with one user's state for a placed part: owner id, minimized and maximized
 * flags, timestamps, chart setting and chosen part size. As a subclass it also carries every
 * ZonePart member.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "user-part", Namespace = "dialog")]
    public class UserPart : ZonePart
    {
        [DataMember(Name = "user-part-id")]
        public long UserPartId { get; set; }

        [DataMember(Name = "user-id")]
        public string UserId { get; set; }
        
        [DataMember(Name = "minimized")]
        public bool Minimized { get; set; }

        [DataMember(Name = "maximized")]
        public bool Maximized { get; set; }

        [DataMember(Name = "updated")]
        public DateTime? Updated { get; set; }

        [DataMember(Name = "created")]
        public DateTime Created { get; set; }

        [DataMember(Name = "show-chart")]
        public int ShowChart { get; set; }

        /// <summary>
        /// PartSizeId is a non-nullable int added beside ZonePart's nullable SizeId, so both ids
        /// travel together.
        /// </summary>
        [DataMember(Name = "part-size-id")]
        public int PartSizeId { get; set; }

        [DataMember(Name = "can-delete")]
        public bool? CanDelete { get; set; }
    }
}
