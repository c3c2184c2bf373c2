/*
 * Identifies one event by its id within a named stream. Both values are marked Required.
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
    [DataContract(Name = "events-get-uri-params", Namespace = "customer-event")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/customer-event")]
    public class EventsGetUriParams 
    {

        /// <summary>
        /// Required rejects null, "" and whitespace-only text, so EventId and Stream must both hold
        /// visible characters to pass DataAnnotations validation.
        /// </summary>
        [Required]
        [DataMember(Name = "event-id", EmitDefaultValue = false)]
        public string EventId { get; set; }

        [Required]
        [DataMember(Name = "stream", EmitDefaultValue = false)]
        public string Stream { get; set; }
    }
}
