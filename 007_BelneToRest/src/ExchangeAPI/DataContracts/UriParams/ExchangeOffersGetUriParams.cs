/*
 * Carries the offer-id of the offer to read; a null id is omitted when serialized.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "exchange-offers-get-uri-params", Namespace = "exchange")]
    public class ExchangeOffersGetUriParams
    {
        [DataMember(Name = "offer-id", EmitDefaultValue = false)]
        public string OfferId { get; set; }
    }
}
