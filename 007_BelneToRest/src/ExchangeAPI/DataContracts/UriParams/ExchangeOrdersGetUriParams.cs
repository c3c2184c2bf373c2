/*
 * Carries the order-id of the single exchange order to read; a null id is left out when
 * serialized.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "exchange-orders-get-uri-params", Namespace = "exchange")]
    public class ExchangeOrdersGetUriParams
    {
        [DataMember(Name = "order-id", EmitDefaultValue = false)]
        public string OrderId { get; set; }
    }
}
