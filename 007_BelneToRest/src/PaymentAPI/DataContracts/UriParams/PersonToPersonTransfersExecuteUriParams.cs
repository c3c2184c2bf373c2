using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for executing person to person transfer.
    /// </summary>
    [Serializable]
    [DataContract(Name = "person-to-person-transfers-execute-uri-params", Namespace = "payment")]
    public class PersonToPersonTransfersExecuteUriParams
    {
        /// <summary>
        /// The identifier of payment transfer that has to be executed.
        /// </summary>
        [DataMember(Name = "transfer-id", EmitDefaultValue = false)]
        public string TransferId { get; set; }
    }
}
