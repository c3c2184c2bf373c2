/*
 * Defines a named size with integer Width and Height, and lists the PartSize and ZonePart rows
 * that use it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "size", Namespace = "dialog")]
    public class Size
    {
        [DataMember(Name = "size-id")]
        public int SizeId { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }
        
        /// <summary>
        /// This class fixes no unit for Width and Height; they are bare ints that default to 0 when
        /// absent.
        /// </summary>
        [DataMember(Name = "width")]
        public int Width { get; set; }
        
        [DataMember(Name = "height")]
        public int Height { get; set; }

        [DataMember(Name = "part-sizes")]
        public List<PartSize> PartSizes { get; set; }

        [DataMember(Name = "zone-parts")]
        public List<ZonePart> ZoneParts { get; set; }
    }
}
