/*
 * Counts for a mailbox: an overall total and a list of StatusCount entries.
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

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.Models
{
    [DataContract(Name = "mailbox-summary", Namespace = "correspondence")]
    [Serializable]
    public class MailboxSummary 
    {

        /// <summary>
        /// The total is nullable, so an unknown total is omitted while a total of 0 is still
        /// written. Nothing in this type ties the total to the Items list.
        /// </summary>
        [DataMember(Name = "total-count", EmitDefaultValue = false)]
        public int? TotalCount { get; set; }

        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<StatusCount> Items { get; set; }
    }
}
