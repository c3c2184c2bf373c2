using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// Problem body for the case API. Fields that are null are dropped from the output, so clients
    /// must not rely on any of them being present.
    /// </summary>
    [Serializable]
    [DataContract(Name = "business-problem", Namespace = "case")]
    public class BusinessProblem
    {
        /// <summary>
        /// Gets or sets the problem
        /// </summary>
        [DataMember(Name = "problem", EmitDefaultValue = false)]
        public string Problem { get; set; }
        

        /// <summary>
        /// Gets or sets the message
        /// </summary>
        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }
        

        /// <summary>
        /// Gets or sets the details
        /// </summary>
        [DataMember(Name = "details", EmitDefaultValue = false)]
        public string Details { get; set; }
    }
}
