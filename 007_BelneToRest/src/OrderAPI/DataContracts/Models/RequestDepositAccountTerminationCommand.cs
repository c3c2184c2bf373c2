using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    /// <summary>
    /// Termination request for a deposit account.
    /// </summary>
    [DataContract(Name = "request-deposit-account-termination-command", Namespace="order")]
    [Serializable]
    public class RequestDepositAccountTerminationCommand  
    {
        /// <summary>
        /// Account number
        /// </summary>
        [DataMember(Name="account-number", EmitDefaultValue=false)]
        public string AccountNumber { get; set; }
    
    }
}
