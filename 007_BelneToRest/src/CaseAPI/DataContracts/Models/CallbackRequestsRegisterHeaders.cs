using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// Header values from registering a callback request, with the Location name kept exactly as
    /// the raw header.
    /// </summary>
    [Serializable]
    [DataContract(Name = "CallbackRequests-Register-Headers", Namespace = "case")]
    public class CallbackRequestsRegisterHeaders
    {
        /// <summary>
        /// Gets or sets the raw header name: `Location`.
        /// </summary>
        [DataMember(Name = "Location", EmitDefaultValue = false)]
        public string Location { get; set; }
    }
}
