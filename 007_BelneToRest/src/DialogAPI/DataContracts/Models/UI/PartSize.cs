/*
 * Joins a Part to a Size by their ids and adds an optional row count and a view path for that part
 * at that size. The Part and Size members can also carry the joined objects.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "part-size", Namespace = "dialog")]
    public class PartSize
    {
        [DataMember(Name = "part-size-id")]
        public int PartSizeId { get; set; }

        [DataMember(Name = "size-id")]
        public int SizeId { get; set; }

        [DataMember(Name = "part-id")]
        public int PartId { get; set; }

        [DataMember(Name = "rows")]
        public int? Rows { get; set; }

        [DataMember(Name = "view-path")]
        public string ViewPath { get; set; }

        [DataMember(Name = "part")]
        public Part Part { get; set; }

        [DataMember(Name = "size")]
        public Size Size { get; set; }
    }
}
