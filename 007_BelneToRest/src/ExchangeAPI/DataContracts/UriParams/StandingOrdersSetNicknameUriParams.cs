/*
 * Names, by order-number, the standing order whose nickname is set; the nickname itself is not a
 * member here.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "standing-orders-set-nickname-uri-params", Namespace = "exchange")]
    public class StandingOrdersSetNicknameUriParams
    {
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }
    }
}
