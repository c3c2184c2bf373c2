using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.UriParams
{
    /// <summary>
    /// Used to retrieve parameters from URI for get operation
    /// </summary>
    [Serializable]
    [DataContract(Name = "cases-get-uri-params", Namespace = "case")]
    public class CasesGetUriParams
    {        
        /// <summary>
        /// Gets or sets the case number
        /// </summary>
        [DataMember(Name = "case-number", EmitDefaultValue = false)]
        public string CaseNumber { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CasesGetUriParams"/> class.
        /// </summary>
        public CasesGetUriParams()
        {

        }
    }
}
