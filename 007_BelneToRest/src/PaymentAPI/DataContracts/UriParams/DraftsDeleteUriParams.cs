using System;
using System.Runtime.Serialization;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for deleting collection or single draft of payment transfers.
    /// </summary>
    [Serializable]
    [DataContract(Name = "drafts-delete-uri-params", Namespace = "payment")]
    public class DraftsDeleteUriParams
    {
        /// <summary>
        /// Draft identifier of draft to be deleted.
        /// </summary>
        [DataMember(Name = "draft-id", EmitDefaultValue = false)]
        public string DraftId { get; set; }
    }
}
