/*
 * A page of EventRecord entries. It derives from PagedList and adds only the events list.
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

namespace BelneTo.Rest.CustomerEventAPI.DataContracts.Models
{
    [DataContract(Name = "paged-event-list", Namespace = "customer-event")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/customer-event")]
    public class PagedEventList : PagedList
    {

        /// <summary>
        /// This list is named events rather than items, as in CommunicationList and
        /// MailboxMessageList. A null list is omitted, while an empty one is written.
        /// </summary>
        [DataMember(Name = "events", EmitDefaultValue = false)]
        public List<EventRecord> Events { get; set; }
    }
}
