/*
 * Query parameters for listing events from one stream: optional kinds, customer number and date
 * window, plus a required stream name. Apart from the customer-number filter it matches
 * EventsGetListForCustomerUriParams.
 */
using System;
using System.Collections.Generic;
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
    [DataContract(Name = "events-get-list-from-stream-uri-params", Namespace = "customer-event")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/customer-event")]
    public class EventsGetListFromStreamUriParams 
    {

        [DataMember(Name = "kinds", EmitDefaultValue = false)]
        public List<string> Kinds { get; set; }

        /// <summary>
        /// Unlike Stream, this member is not Required. It is omitted when null.
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        [DataMember(Name = "date-from", EmitDefaultValue = false)]
        public DateTime? DateFrom { get; set; }

        [DataMember(Name = "date-to", EmitDefaultValue = false)]
        public DateTime? DateTo { get; set; }

        /// <summary>
        /// Required rejects null, empty or whitespace-only values during validation.
        /// EmitDefaultValue=false still omits a null on output, so an instance that was never
        /// validated can serialize without a stream.
        /// </summary>
        [Required]
        [DataMember(Name = "stream", EmitDefaultValue = false)]
        public string Stream { get; set; }
    }
}
