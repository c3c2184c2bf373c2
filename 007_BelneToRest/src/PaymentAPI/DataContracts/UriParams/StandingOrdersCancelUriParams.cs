using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for canceling standing order.
    /// </summary>
    [DataContract(Name = "standing-orders-cancel-uri-params", Namespace = "payment")]
    public class StandingOrdersCancelUriParams
    {
        /// <summary>
        /// The order number to be canceled.
        /// </summary>
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }
    }
}
