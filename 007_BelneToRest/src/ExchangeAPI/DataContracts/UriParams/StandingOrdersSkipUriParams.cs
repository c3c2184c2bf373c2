/*
 * Names, by order-number, the standing order to skip; a null number is omitted from output.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "standing-orders-skip-uri-params", Namespace = "exchange")]
    public class StandingOrdersSkipUriParams
    {
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }
    }
}
