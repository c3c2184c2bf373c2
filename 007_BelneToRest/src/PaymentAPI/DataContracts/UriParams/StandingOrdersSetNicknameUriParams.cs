using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for creating standing order nickname.
    /// </summary>
    [DataContract(Name = "standing-orders-set-nickname-uri-params", Namespace = "payment")]
    public class StandingOrdersSetNicknameUriParams
    {
        /// <summary>
        /// The order number for which the nickname will be set.
        /// </summary>
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }
    }
}
