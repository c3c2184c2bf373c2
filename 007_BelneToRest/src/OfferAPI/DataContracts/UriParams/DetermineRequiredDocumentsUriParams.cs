/*
 * Declares the determine-required-documents-uri-params contract without members, so any instance
 * serializes with no fields.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    [DataContract(Name = "determine-required-documents-uri-params", Namespace="offer")]
    [Serializable]
    public class DetermineRequiredDocumentsUriParams  
    {
    }
}
