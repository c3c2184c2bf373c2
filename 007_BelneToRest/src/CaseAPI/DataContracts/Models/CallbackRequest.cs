using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// Subtype of the case model; a null callback time is left out of the output.
    /// </summary>
    [Serializable]
    [DataContract(Name = "callback-request", Namespace = "case")]
    public class CallbackRequest : CaseModel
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
    }
}
