/*
 * Places one Part inside one Zone. It records ids for the zone, part and size, an optional sort
 * order and x/y position, display flags and a configuration string, and it can carry the Part and
 * Size objects themselves. UserPart derives from it to add per-user state.
 */
using System;
using System.Runtime.Serialization;
namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "zone-part", Namespace = "dialog")]
    public class ZonePart
    {
        [DataMember(Name = "zone-part-id")]
        public int ZonePartId { get; set; }

        [DataMember(Name = "zone-id")]
        public int ZoneId { get; set; }
        
        [DataMember(Name = "part-id")]
        public int PartId { get; set; }

        /// <summary>
        /// The ordering and position values are optional, and null means unset rather than 0, so
        /// code that reads them must handle null.
        /// </summary>
        [DataMember(Name = "sort-order")]
        public int? SortOrder { get; set; }

        [DataMember(Name = "size-id")]
        public int? SizeId { get; set; }

        [DataMember(Name = "position-x")]
        public int? PositionX { get; set; }

        [DataMember(Name = "position-y")]
        public int? PositionY { get; set; }

        [DataMember(Name = "view-path")]
        public string ViewPath { get; set; }

        [DataMember(Name = "is-default")]
        public bool? IsDefault { get; set; }

        [DataMember(Name = "filter-type-id")]
        public int? FilterTypeId { get; set; }

        [DataMember(Name = "rows")]
        public int? Rows { get; set; }

        [DataMember(Name = "part")]
        public Part Part { get; set; }

        [DataMember(Name = "size")]
        public Size Size { get; set; }
        
        /// <summary>
        /// OnHomePage and Visible are plain bools, so absent values read as false.
        /// </summary>
        [DataMember(Name = "on-home-page")]
        public bool OnHomePage { get; set; }
        
        [DataMember(Name = "account-id")]
        public string AccountId { get; set; }

        [DataMember(Name = "visible")]
        public bool Visible { get; set; }
        
        [DataMember(Name = "configuration")]
        public string Configuration { get; set; }
    }
}
