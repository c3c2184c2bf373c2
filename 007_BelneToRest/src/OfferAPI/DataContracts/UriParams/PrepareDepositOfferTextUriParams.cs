/*
 * Declares the prepare-deposit-offer-text-uri-params contract with no members, so its instances
 * hold no values.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    [DataContract(Name = "prepare-deposit-offer-text-uri-params", Namespace="offer")]
    [Serializable]
    public class PrepareDepositOfferTextUriParams  
    {
    }
}
