/*
 * Command to terminate a bundled account, carrying only the account number, which is omitted when
 * null.
 */
using System;
using System.Runtime.Serialization;


namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "request-bundled-account-termination-command", Namespace = "order")]
    public class RequestBundledAccountTerminationCommand
    {
        /// <summary>ID of account to terminate.</summary>
        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }
    }
}
