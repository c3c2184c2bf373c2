/*
 * Names the stream for recording events. The stream name is the only member.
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
    [DataContract(Name = "events-record-uri-params", Namespace = "customer-event")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/customer-event")]
    public class EventsRecordUriParams 
    {

        /// <summary>
        /// Required makes DataAnnotations validation fail when Stream is null, empty or only
        /// whitespace.
        /// </summary>
        [Required]
        [DataMember(Name = "stream", EmitDefaultValue = false)]
        public string Stream { get; set; }
    }
}
