/*
 * Holds optional filters for listing configuration items: a sync timestamp and a group id.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams.Configuration
{
    [DataContract(Name = "configuration-item-get-list-uri-params", Namespace = "dialog")]
    public class ConfigurationItemGetListUriParams
    {
        /// <summary>
        /// Both filters are nullable, so a caller may send neither.
        /// </summary>
        [DataMember(Name = "sync-timestamp")]
        public DateTime? SyncTimestamp { get; set; }

        [DataMember(Name = "configuration-item-group-id")]
        public int? ConfigurationItemGroupId { get; set; }
    }
}
