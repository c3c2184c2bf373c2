/*
 * Same shape as the group page, but for ConfigurationSetting items; again only Items is a
 * DataMember, so the paging counters stay off the contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration
{
    [Serializable]
    [DataContract(Name = "configuration-settings", Namespace = "dialog")]
    public class ConfigurationSettings
    {
        public int TotalCount { get; set; }

        public int PageSize { get; set; }

        public int PageNumber { get; set; }

        public int TotalPages { get; set; }

        [DataMember(Name = "items")]
        public List<ConfigurationSetting> Items { get; set; }
    }
}
