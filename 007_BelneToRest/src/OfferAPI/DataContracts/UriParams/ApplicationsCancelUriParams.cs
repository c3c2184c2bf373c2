/*
 * Holds the application number for the cancel operation as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    /// <summary>
    /// The contract name is applications-cancel-uri-params, and a null number is not emitted.
    /// </summary>
    [DataContract(Name = "applications-cancel-uri-params", Namespace="offer")]
    [Serializable]
    public class ApplicationsCancelUriParams  
    {
        /// <summary>
        /// Application number
        /// </summary>
        [DataMember(Name="application-number", EmitDefaultValue=false)]
        public string ApplicationNumber { get; set; }
    
    }
}
