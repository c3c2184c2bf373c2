using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.UriParams
{
    /// <summary>
    /// Used to retrieve parameters from URI for attach documents operation
    /// </summary>
    [Serializable]
    [DataContract(Name = "cases-attach-documents-uri-params", Namespace = "case")]
    public class CasesAttachDocumentsUriParams
    {    
        /// <summary>
        /// Gets or sets the case number
        /// </summary>
        [DataMember(Name = "case-number", EmitDefaultValue = false)]
        public string CaseNumber { get; set; }
    }
}
