/*
 * Wraps a list of ConfigurationItem under the items member; unlike the other configuration
 * contracts, its contract sets no namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration
{
    [DataContract(Name = "configuration-item-list")]
    public class ConfigurationItemList
    {
        [DataMember(Name = "items")]
        public List<ConfigurationItem> Items { get; set; }        
    }
}
