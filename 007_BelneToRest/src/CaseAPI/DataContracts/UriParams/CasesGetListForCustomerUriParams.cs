using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.UriParams
{
    /// <summary>
    /// Used to retrieve parameters from URI for get list for customer operation
    /// </summary>
    [Serializable]
    [DataContract(Name = "cases-get-list-for-customer-uri-params", Namespace = "case")]
    public class CasesGetListForCustomerUriParams
    {        
        /// <summary>
        /// Gets or sets the case topic
        /// </summary>
        [DataMember(Name = "case-topic", EmitDefaultValue = false)]
        public string CaseTopic { get; set; }
        
        /// <summary>
        /// Gets or sets the statuses
        /// </summary>
        [DataMember(Name = "statuses", EmitDefaultValue = false)]
        public List<string> Statuses { get; set; }
        
        /// <summary>
        /// Gets or sets the kinds
        /// </summary>
        [DataMember(Name = "kinds", EmitDefaultValue = false)]
        public List<string> Kinds { get; set; }
    }
}
