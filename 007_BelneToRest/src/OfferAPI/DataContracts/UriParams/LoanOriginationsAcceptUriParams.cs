/*
 * Holds the application number for accepting a loan origination, as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    /// <summary>
    /// The only member is a string number, which is omitted from output when null.
    /// </summary>
    [DataContract(Name = "loan-originations-accept-uri-params", Namespace="offer")]
    [Serializable]
    public class LoanOriginationsAcceptUriParams  
    {
        /// <summary>
        /// Application number
        /// </summary>
        [DataMember(Name="application-number", EmitDefaultValue=false)]
        public string ApplicationNumber { get; set; }
    
    }
}
