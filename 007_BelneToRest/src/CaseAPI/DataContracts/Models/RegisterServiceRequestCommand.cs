using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// Command to register a service request containing all the information given in the previous phase of data collection.
    /// </summary>
    [Serializable]
    [DataContract(Name = "register-service-request-command", Namespace = "case")]
    public class RegisterServiceRequestCommand
    {
        /// <summary>
        /// Gets or sets the case number.
        /// </summary>
        [DataMember(Name = "case-number", EmitDefaultValue = false)]
        public string CaseNumber { get; set; }
        

        /// <summary>
        /// Gets or sets the customer number.
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
        

        /// <summary>
        /// Gets or sets the importance set by the customer to this service requests
        /// </summary>
        [DataMember(Name = "importance", EmitDefaultValue = false)]
        public string Importance { get; set; }
        

        /// <summary>
        /// Gets or sets the description of the service requests
        /// </summary>
        [DataMember(Name = "details", EmitDefaultValue = false)]
        public string Details { get; set; }
        

        /// <summary>
        /// Gets or sets the arrangement number related to the service request.
        /// </summary>
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }
        

        /// <summary>
        /// Gets or sets the title of the service request
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }
    }
}
