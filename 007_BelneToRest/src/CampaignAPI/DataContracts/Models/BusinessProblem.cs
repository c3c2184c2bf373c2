using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CampaignAPI.DataContracts.Models
{
    /// <summary>
    /// Same shape as the case problem body, but lives in the campaign namespace.
    /// </summary>
    [Serializable]
    [DataContract(Name = "business-problem", Namespace = "campaign")]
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
