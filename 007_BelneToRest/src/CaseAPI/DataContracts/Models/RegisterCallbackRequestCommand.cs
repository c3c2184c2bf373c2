using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// Has the same fields as the callback request plus the customer number.
    /// </summary>
    [Serializable]
    [DataContract(Name = "register-callback-request-command", Namespace = "case")]
    public class RegisterCallbackRequestCommand
    {
        /// <summary>
        /// Gets or sets the desired callback time
        /// </summary>
        [DataMember(Name = "callback-time", EmitDefaultValue = false)]
        public DateTime? CallbackTime { get; set; }
        
        /// <summary>
        /// Gets or sets the product category
        /// </summary>
        [DataMember(Name = "category", EmitDefaultValue = false)]
        public string Category { get; set; }
        
        /// <summary>
        /// Gets or sets the number of the customer
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
    }
}
