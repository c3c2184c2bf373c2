/*
 * Names, by order-number, the standing order to read; a null number is left out when serialized.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "standing-orders-get-uri-params", Namespace = "exchange")]
    public class StandingOrdersGetUriParams
    {
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }
    }
}
