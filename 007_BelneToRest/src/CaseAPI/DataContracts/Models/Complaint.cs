using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// Adds reply and relation data to the case. Its fields mirror those of the register complaint
    /// command.
    /// </summary>
    [Serializable]
    [DataContract(Name = "complaint", Namespace = "case")]
    public class Complaint : CaseModel
    {
        /// <summary>
        /// Gets or sets the reply address
        /// </summary>
        [DataMember(Name = "reply-address", EmitDefaultValue = false)]
        public string ReplyAddress { get; set; }
        
        /// <summary>
        /// Gets or sets the coded version of the reply address.
        /// </summary>
        [DataMember(Name = "reply-address-code", EmitDefaultValue = false)]
        public string ReplyAddressCode { get; set; }
        
        /// <summary>
        /// Gets or sets the id of another case, to which the complaint is related.
        /// </summary>
        [DataMember(Name = "related-case-id", EmitDefaultValue = false)]
        public string RelatedCaseId { get; set; }
    }
}
