using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Service operation URI parameters that is agned for searching list of payment transfers that are authorized and still pending to be cleared.
    /// </summary>
    [Serializable]
    [DataContract(Name = "transfers-authorization-pending-uri-params", Namespace = "payment")]
    public class AuthorizationPendingTransfersUriParams
    {
        /// <summary>
        /// The identifiers of transfers that are observed.
        /// </summary>
        [Required]
        [DataMember(Name = "transfers")]
        public List<string> Transfers { get; set; }
    }
}
