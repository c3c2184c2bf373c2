/*
 * Holds the number of the application whose deposit opening is being accepted, as a serializable
 * data contract.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    /// <summary>
    /// The number is written only when it is non-null, because EmitDefaultValue is false.
    /// </summary>
    [DataContract(Name = "deposit-openings-accept-uri-params", Namespace="offer")]
    [Serializable]
    public class DepositOpeningsAcceptUriParams  
    {
        /// <summary>
        /// Application number
        /// </summary>
        [DataMember(Name="application-number", EmitDefaultValue=false)]
        public string ApplicationNumber { get; set; }
    
    }
}
