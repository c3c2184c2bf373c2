/*
 * Query filter for the mailbox summary: one optional list of status strings.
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
    [DataContract(Name = "mailbox-messages-summary-get-uri-params", Namespace = "correspondence")]
    [Serializable]
    public class MailboxMessagesSummaryGetUriParams 
    {

        /// <summary>
        /// A null list is omitted, while an empty list is written as empty, so the two states stay
        /// distinguishable in the serialized output.
        /// </summary>
        [DataMember(Name = "statuses", EmitDefaultValue = false)]
        public List<string> Statuses { get; set; }
    }
}
