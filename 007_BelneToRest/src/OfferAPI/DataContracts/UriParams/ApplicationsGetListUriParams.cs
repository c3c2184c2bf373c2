/*
 * Holds the filters for listing applications: a list of statuses, a list of kinds and a single
 * customer number, all serialized under one data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    /// <summary>
    /// Each filter is omitted from serialized output when null, so an unset filter can be told
    /// apart from a supplied one; an empty list is still emitted.
    /// </summary>
    [DataContract(Name = "applications-get-list-uri-params", Namespace="offer")]
    [Serializable]
    public class ApplicationsGetListUriParams  
    {
        /// <summary>
        /// Filter by application status
        ///             
        /// </summary>
        [DataMember(Name="statuses", EmitDefaultValue=false)]
        public List<string> Statuses { get; set; }
    
        /// <summary>
        /// Filter by application kind
        ///             
        /// </summary>
        [DataMember(Name="kinds", EmitDefaultValue=false)]
        public List<string> Kinds { get; set; }
    
        /// <summary>
        /// Applicant's customer number
        ///             
        /// </summary>
        [DataMember(Name="customer-number", EmitDefaultValue=false)]
        public string CustomerNumber { get; set; }
    
    }
}
