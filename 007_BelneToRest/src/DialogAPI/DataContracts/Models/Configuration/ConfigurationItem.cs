using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration
{
    /// <summary>
    /// One configuration value by name, with the time it was last synchronized.
    /// </summary>
    [Serializable]
    [DataContract(Name = "configuration-item", Namespace = "dialog")]
    public class ConfigurationItem
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }

        [DataMember(Name = "sync-timestamp")]
        public string SyncTimestamp { get; set; }
    }
}
