/*
 * Paged list of SystemMessage. As with the configuration pages, only Items is a DataMember, so the
 * paging counters are not part of the contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration
{
    [Serializable]
    [DataContract(Name="system-messages", Namespace = "dialog")]
    public class SystemMessages
    {
        public int TotalCount { get; set; }

        public int PageSize { get; set; }

        public int PageNumber { get; set; }

        public int TotalPages { get; set; }

        [DataMember(Name = "items")]
        public List<SystemMessage> Items { get; set; }
    }
}
