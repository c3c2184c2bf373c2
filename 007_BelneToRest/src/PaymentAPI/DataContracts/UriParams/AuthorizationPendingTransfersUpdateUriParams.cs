using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Service operation URI parameters that is agned for updating single payment transfer that is authorized and still pending to be cleared.
    /// </summary>
    [Serializable]
    [DataContract(Name = "transfers-authorization-pending-update-uri-params", Namespace = "payment")]
    public class AuthorizationPendingTransfersUpdateUriParams : AuthorizationPendingTransfersUriParams
    {
        /// <summary>
        /// The valute date to be set.
        /// </summary>
        [DataMember(Name = "valute-date")]
        public DateTime ValuteDate { get; set; }
    }
}
