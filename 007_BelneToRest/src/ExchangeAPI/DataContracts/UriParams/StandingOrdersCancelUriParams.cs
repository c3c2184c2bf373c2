/*
 * Names, by order-number, the standing order to cancel; a null number is omitted from serialized
 * output.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "standing-orders-cancel-uri-params", Namespace = "exchange")]
    public class StandingOrdersCancelUriParams
    {
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }
    }
}
