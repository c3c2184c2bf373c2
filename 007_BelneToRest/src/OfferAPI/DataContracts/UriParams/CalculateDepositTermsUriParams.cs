/*
 * Declares a serializable data contract with no members, so its instances carry no values.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    [DataContract(Name = "calculate-deposit-terms-uri-params", Namespace="offer")]
    [Serializable]
    public class CalculateDepositTermsUriParams  
    {
    }
}
