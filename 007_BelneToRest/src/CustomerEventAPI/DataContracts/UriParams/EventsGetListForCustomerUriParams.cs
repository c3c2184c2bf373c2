/*
 * Query parameters for listing a customer's events in one stream: optional event kinds, an
 * optional date window and a required stream name.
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
    [DataContract(Name = "events-get-list-for-customer-uri-params", Namespace = "customer-event")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/customer-event")]
    public class EventsGetListForCustomerUriParams 
    {

        [DataMember(Name = "kinds", EmitDefaultValue = false)]
        public List<string> Kinds { get; set; }

        /// <summary>
        /// DateFrom and DateTo are independent nullable values, and nothing in this type checks
        /// their order.
        /// </summary>
        [DataMember(Name = "date-from", EmitDefaultValue = false)]
        public DateTime? DateFrom { get; set; }

        [DataMember(Name = "date-to", EmitDefaultValue = false)]
        public DateTime? DateTo { get; set; }

        /// <summary>
        /// Required fails DataAnnotations validation for null, empty or whitespace-only text. For
        /// example, "" or "  " is rejected just as null is.
        /// </summary>
        [Required]
        [DataMember(Name = "stream", EmitDefaultValue = false)]
        public string Stream { get; set; }
    }
}
