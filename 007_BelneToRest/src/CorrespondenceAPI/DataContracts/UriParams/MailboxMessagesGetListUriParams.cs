/*
 * Query filters for listing mailbox messages: a time window, lists of statuses, categories and
 * directions, and three optional flags.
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
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams
{
    [DataContract(Name = "mailbox-messages-get-list-uri-params", Namespace = "correspondence")]
    [Serializable]
    public class MailboxMessagesGetListUriParams 
    {

        /// <summary>
        /// No member sets EmitDefaultValue=false, so every filter is written even when unset, as an
        /// explicit null or nil.
        /// </summary>
        [DataMember(Name = "from-time")]
        public DateTime? FromTime { get; set; }

        /// <summary>
        /// FromTime and ToTime are independent, and nothing in this type checks that FromTime comes
        /// before ToTime.
        /// </summary>
        [DataMember(Name = "to-time")]
        public DateTime? ToTime { get; set; }

        [DataMember(Name = "statuses")]
        public List<string> Statuses { get; set; }

        [DataMember(Name = "categories")]
        public List<string> Categories { get; set; }

        [DataMember(Name = "direction")]
        public List<string> Direction { get; set; }

        /// <summary>
        /// Each bool? here has three states (null, true and false), and all three are sent as they
        /// are.
        /// </summary>
        [DataMember(Name = "readed")]
        public bool? Readed { get; set; }

        [DataMember(Name = "archived")]
        public bool? Archived { get; set; }

        [DataMember(Name = "urgent")]
        public bool? Urgent { get; set; }
    }
}
