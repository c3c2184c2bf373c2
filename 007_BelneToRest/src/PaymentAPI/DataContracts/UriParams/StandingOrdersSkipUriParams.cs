using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for skipping standing order execution.
    /// </summary>
    [DataContract(Name = "standing-orders-skip-uri-params", Namespace = "payment")]
    public class StandingOrdersSkipUriParams
    {
        /// <summary>
        /// The order number for which the execution will be skipped.
        /// </summary>
        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }
    }
}
