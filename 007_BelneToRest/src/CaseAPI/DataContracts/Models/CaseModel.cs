using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// Base contract for every case kind. Kind is the member tagged as discriminator, so its value
    /// picks the subtype on read.
    /// </summary>
    [Serializable]
    [DataContract(Name = "case", Namespace = "case")]
    public class CaseModel
    {        
        /// <summary>
        /// Gets or sets the kind
        /// </summary>
        [Discriminator]
        [DataMember(Name = "kind")]
        public string Kind { get; set; }
        
        /// <summary>
        /// Gets or sets the case number
        /// </summary>
        [DataMember(Name = "case-number", EmitDefaultValue = false)]
        public string CaseNumber { get; set; }
        

        /// <summary>
        /// Gets or sets the status
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }
        

        /// <summary>
        /// Gets or sets the case topic
        /// </summary>
        [DataMember(Name = "case-topic", EmitDefaultValue = false)]
        public string CaseTopic { get; set; }
        

        /// <summary>
        /// Gets or sets the title
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }
        

        /// <summary>
        /// Gets or sets the details
        /// </summary>
        [DataMember(Name = "details", EmitDefaultValue = false)]
        public string Details { get; set; }
        

        /// <summary>
        /// Gets or sets the arrangement number
        /// </summary>
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }
        

        /// <summary>
        /// Gets or sets the customer number
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
        

        /// <summary>
        /// Gets or sets the customer name
        /// </summary>
        [DataMember(Name = "customer-name", EmitDefaultValue = false)]
        public string CustomerName { get; set; }
        

        /// <summary>
        /// Gets or sets the channel
        /// </summary>
        [DataMember(Name = "channel", EmitDefaultValue = false)]
        public string Channel { get; set; }
        

        /// <summary>
        /// Gets or sets the resolution
        /// </summary>
        [DataMember(Name = "resolution", EmitDefaultValue = false)]
        public string Resolution { get; set; }
        

        /// <summary>
        /// Gets or sets the importance
        /// </summary>
        [DataMember(Name = "importance", EmitDefaultValue = false)]
        public string Importance { get; set; }
        

        /// <summary>
        /// Gets or sets the created
        /// </summary>
        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }
        

        /// <summary>
        /// Gets or sets the status changed
        /// </summary>
        [DataMember(Name = "status-changed", EmitDefaultValue = false)]
        public DateTime? StatusChanged { get; set; }
        

        /// <summary>
        /// Gets or sets the last modified
        /// </summary>
        [DataMember(Name = "last-modified", EmitDefaultValue = false)]
        public DateTime? LastModified { get; set; }
        
        /// <summary>
        /// Gets or sets the attachments
        /// </summary>
        [DataMember(Name = "attachments", EmitDefaultValue = false)]
        public List<Attachment> Attachments { get; set; }
    }
}
