/*
 * Holds the application number for the attach-documents operation as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    /// <summary>
    /// A null ApplicationNumber is left out of serialized output, since EmitDefaultValue is false.
    /// </summary>
    [DataContract(Name = "applications-attach-documents-uri-params", Namespace="offer")]
    [Serializable]
    public class ApplicationsAttachDocumentsUriParams  
    {
        /// <summary>
        /// Application number
        /// </summary>
        [DataMember(Name="application-number", EmitDefaultValue=false)]
        public string ApplicationNumber { get; set; }
    
    }
}
