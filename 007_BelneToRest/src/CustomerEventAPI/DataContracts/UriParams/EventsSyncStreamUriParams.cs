/*
 * Parameters for syncing a stream: a required stream name and an optional sync timestamp string,
 * the same string type that EventRecord.SyncTimestamp carries.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.CustomerEventAPI.DataContracts.Models;

namespace BelneTo.Rest.CustomerEventAPI.DataContracts.UriParams
{
    [DataContract(Name = "events-sync-stream-uri-params", Namespace = "customer-event")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/customer-event")]
    public class EventsSyncStreamUriParams 
    {

        /// <summary>
        /// The timestamp is optional and omitted when null. Because it is a string, the serializer
        /// passes it through without date parsing.
        /// </summary>
        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }

        [Required]
        [DataMember(Name = "stream", EmitDefaultValue = false)]
        public string Stream { get; set; }
    }
}
