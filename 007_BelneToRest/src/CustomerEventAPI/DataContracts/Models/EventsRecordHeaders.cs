/*
 * Holds a single Location string, with the capitalized name Location, under the contract
 * Events-Record-Headers.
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
    [DataContract(Name = "Events-Record-Headers", Namespace = "customer-event")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/customer-event")]
    public class EventsRecordHeaders 
    {

        /// <summary>
        /// Omitted from output when null.
        /// </summary>
        [DataMember(Name = "Location", EmitDefaultValue = false)]
        public string Location { get; set; }
    }
}
