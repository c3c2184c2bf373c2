using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// Header values from registering a complaint; Location must keep this exact header name.
    /// </summary>
    [Serializable]
    [DataContract(Name = "Complaints-Register-Headers", Namespace = "case")]
    public class ComplaintsRegisterHeaders
    {
        /// <summary>
        /// Gets or sets the raw header name: `Location`.
        /// </summary>
        [DataMember(Name = "Location", EmitDefaultValue = false)]
        public string Location { get; set; }
    }
}
