using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// Wrapper for a list of Application items. Only Items carries DataMember, so data contract
    /// serialization neither writes nor reads the four paging counts.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "applications")]
    public class Applications
    {
        public int TotalCount { get; set; }

        public int PageSize { get; set; }

        public int PageNumber { get; set; }

        public int TotalPages { get; set; }

        [DataMember(Name = "items")]
        public List<Application> Items { get; set; }
    }
}
