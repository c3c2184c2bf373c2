using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// Command to register a complaint containing all the information given in the previous phase of data collection.
    /// </summary>
    [Serializable]
    [DataContract(Name = "register-complaint-command", Namespace = "case")]
    public class RegisterComplaintCommand
    {
        /// <summary>
        /// Gets or sets the case id.
        /// </summary>
        [DataMember(Name = "case-id", EmitDefaultValue = false)]
        public string CaseId { get; set; }
        

        /// <summary>
        /// Gets or sets the customer number.
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
        

        /// <summary>
        /// Gets or sets the importance set by the customer.
        /// </summary>
        [DataMember(Name = "importance", EmitDefaultValue = false)]
        public string Importance { get; set; }
        

        /// <summary>
        /// Gets or sets the description of the complaint.
        /// </summary>
        [DataMember(Name = "details", EmitDefaultValue = false)]
        public string Details { get; set; }
        

        /// <summary>
        /// Gets or sets the arrangement number related to the complaint.
        /// </summary>
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }
        

        /// <summary>
        /// Gets or sets the title of the complaint.
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }
        

        /// <summary>
        /// Gets or sets the reply address.
        /// </summary>
        [DataMember(Name = "reply-address", EmitDefaultValue = false)]
        public string ReplyAddress { get; set; }
        

        /// <summary>
        /// Gets or sets the coded version of the reply address.
        /// </summary>
        [DataMember(Name = "reply-address-code", EmitDefaultValue = false)]
        public string ReplyAddressCode { get; set; }
        

        /// <summary>
        /// Gets or sets the complaint topic.
        /// </summary>
        [DataMember(Name = "case-topic", EmitDefaultValue = false)]
        public string CaseTopic { get; set; }
        

        /// <summary>
        /// Gets or sets the id of another case, to which the complaint is related.
        /// </summary>
        [DataMember(Name = "related-case-id", EmitDefaultValue = false)]
        public string RelatedCaseId { get; set; }
    }
}
