/*
 * Describes one work item: its identity, name, state and value, an optional Area, Controller and
 * Action route with query parameters, a customer number, timestamps and tags. Five members are
 * marked [Required], and the tag list uses a tag type from another contracts namespace.
 */
using BelneTo.Rest.DialogAPI.DataContracts.Models.UIFlow;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UIFlow
{
    [Serializable]
    [DataContract(Name = "configuration-setting-workitem", Namespace = "dialog")]
    public class WorkItem
    {
        /// <summary>
        /// [Required] is a DataAnnotations rule that is checked only when a validator or model
        /// binding runs. The serializer ignores it, and DataMember here sets no IsRequired.
        /// </summary>
        [Required]
        [DataMember(Name = "id")]
        public string Id { get; set; }
        [Required]
        [DataMember(Name = "technical-name")]
        public string TechnicalName { get; set; }
        [Required]
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [Required]
        [DataMember(Name = "state")]
        public string State { get; set; } 
        [Required]
        [DataMember(Name = "value")]
        public string Value { get; set; }

        [DataMember(Name = "area")]
        public string Area { get; set; }

        [DataMember(Name = "controller")]
        public string Controller { get; set; }

        [DataMember(Name = "action")]
        public string Action { get; set; }

        [DataMember(Name = "query-parms")]
        public string QueryParams { get; set; }
        [DataMember(Name = "customer-number")]
        public string CustomerNumber { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so missing values read as DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "date-created")]
        public DateTime DateCreated { get; set; }
        [DataMember(Name = "date-updated")]
        public DateTime DateUpdated { get; set; }

        [DataMember(Name = "workitem-tags")]
        public List<Experience.DialogAPI.Contracts.V1.Commands.UIFlow.WorkItemTag> WorkItemTags { get; set; }
    }
}
