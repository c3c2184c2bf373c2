/*
 * One customer event: its kind, a version number, when it occurred, its id, the kind and id of its
 * aggregate, a customer number and a sync timestamp. It derives from ExtendableContract.
 * PagedEventList carries these as its events.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.CustomerEventAPI.DataContracts.Models
{
    [DataContract(Name = "event-record", Namespace = "customer-event")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/entitlements")]
    public class EventRecord : ExtendableContract
    {

        [DataMember(Name = "event-kind", EmitDefaultValue = false)]
        public string EventKind { get; set; }

        /// <summary>
        /// The version is nullable, so an unset version is omitted while a version of 0 is still
        /// written.
        /// </summary>
        [DataMember(Name = "version", EmitDefaultValue = false)]
        public int? Version { get; set; }

        [DataMember(Name = "occurred-on", EmitDefaultValue = false)]
        public DateTime? OccurredOn { get; set; }

        [DataMember(Name = "event-id", EmitDefaultValue = false)]
        public string EventId { get; set; }

        [DataMember(Name = "aggregate-kind", EmitDefaultValue = false)]
        public string AggregateKind { get; set; }

        [DataMember(Name = "aggregate-id", EmitDefaultValue = false)]
        public string AggregateId { get; set; }

        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// The sync timestamp is a string, not a DateTime, so the serializer writes its text as it
        /// is without date conversion. EventsSyncStreamUriParams takes the same kind of string.
        /// </summary>
        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }
    }
}
