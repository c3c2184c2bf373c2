/*
 * Page of setting groups. Only Items carries DataMember, so DataContractSerializer writes just the
 * items list and leaves the four paging counters out of the contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration
{
    [Serializable]
    [DataContract(Name="configuration-setting-groups", Namespace = "dialog")]
    public class ConfigurationSettingGroups
    {
        public int TotalCount { get; set; }

        public int PageSize { get; set; }

        public int PageNumber { get; set; }

        public int TotalPages { get; set; }

        [DataMember(Name = "items")]
        public List<ConfigurationSettingGroup> Items { get; set; }
    }
}
