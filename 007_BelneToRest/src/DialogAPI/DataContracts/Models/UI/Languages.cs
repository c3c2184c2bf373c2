using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// No member has DataMember, so data contract serialization omits them all.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "languages")]
    public class Languages
    {
        public int TotalCount { get; set; }
        public int PageSize { get; set; }
        public int PageNumber { get; set; }
        public int TotalPages { get; set; }
        public List<Language> Items { get; set; }
    }
}
