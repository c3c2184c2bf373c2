using System;
using System.Runtime.Serialization;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for getting single draft of payment transfers.
    /// </summary>
    [Serializable]
    [DataContract(Name = "drafts-get-uri-params", Namespace = "payment")]
    public class DraftsGetUriParams
    {
        /// <summary>
        /// Draft identifier that is requested.
        /// </summary>
        [DataMember(Name = "draft-id", EmitDefaultValue = false)]
        public string DraftId { get; set; }
    }
}
