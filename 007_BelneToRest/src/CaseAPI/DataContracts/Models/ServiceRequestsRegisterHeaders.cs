/*
 * Carries the Location response header for the service-request register operation. The DataMember
 * name matches the raw header name, and a null value is omitted.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "ServiceRequests-Register-Headers", Namespace = "case")]
    public class ServiceRequestsRegisterHeaders
    {
        /// <summary>
        /// Gets or sets the raw header name: `Location`.
        /// </summary>
        [DataMember(Name = "Location", EmitDefaultValue = false)]
        public string Location { get; set; }
    }
}
