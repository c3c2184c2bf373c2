/*
 * Holds the application number for fetching one application as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    /// <summary>
    /// Because EmitDefaultValue is false, a null number produces no application-number member.
    /// </summary>
    [DataContract(Name = "applications-get-uri-params", Namespace="offer")]
    [Serializable]
    public class ApplicationsGetUriParams  
    {
        /// <summary>
        /// Application number
        /// </summary>
        [DataMember(Name="application-number", EmitDefaultValue=false)]
        public string ApplicationNumber { get; set; }
    
    }
}
