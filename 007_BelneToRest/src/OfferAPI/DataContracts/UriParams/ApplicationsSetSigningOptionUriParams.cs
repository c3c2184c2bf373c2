/*
 * Holds the application number for the set-signing-option operation; the signing option itself is
 * not a member of this contract.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    /// <summary>
    /// A null number is left out when serialized.
    /// </summary>
    [DataContract(Name = "applications-set-signing-option-uri-params", Namespace="offer")]
    [Serializable]
    public class ApplicationsSetSigningOptionUriParams  
    {
        /// <summary>
        /// Application number
        /// </summary>
        [DataMember(Name="application-number", EmitDefaultValue=false)]
        public string ApplicationNumber { get; set; }
    
    }
}
