using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for getting standing order.
    /// </summary>
    [DataContract(Name = "standing-orders-get-uri-params", Namespace = "payment")]
    public class StandingOrdersGetUriParams
    {
        /// <summary>
        /// The order number to be retrieved.
        /// </summary>
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }
    }
}
