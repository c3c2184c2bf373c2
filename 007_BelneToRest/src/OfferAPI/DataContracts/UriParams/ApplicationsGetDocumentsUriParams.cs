/*
 * Holds an application number and an optional list of upload statuses used as a filter, both
 * serialized under one data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    /// <summary>
    /// Either member is omitted from output when null, but an empty list is not the default value,
    /// so it is still emitted.
    /// </summary>
    [DataContract(Name = "applications-get-documents-uri-params", Namespace="offer")]
    [Serializable]
    public class ApplicationsGetDocumentsUriParams  
    {
        /// <summary>
        /// Application number
        /// </summary>
        [DataMember(Name="application-number", EmitDefaultValue=false)]
        public string ApplicationNumber { get; set; }
    
        /// <summary>
        /// Filter by upload status
        ///             
        /// </summary>
        [DataMember(Name="upload-status", EmitDefaultValue=false)]
        public List<string> UploadStatus { get; set; }
    
    }
}
