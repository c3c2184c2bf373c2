using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    /// <summary>
    /// Termination request for a loan account.
    /// </summary>
    [DataContract(Name = "request-loan-termination-command", Namespace="order")]
    [Serializable]
    public class RequestLoanTerminationCommand  
    {
        /// <summary>
        /// Account number
        /// </summary>
        [DataMember(Name="account-number", EmitDefaultValue=false)]
        public string AccountNumber { get; set; }
    
        /// <summary>
        /// Reason for terminating a loan agreement.
        /// </summary>
        [DataMember(Name="redemption-reason", EmitDefaultValue=false)]
        public string RedemptionReason { get; set; }
    
        /// <summary>
        /// Additional information
        /// </summary>
        [DataMember(Name="additional-info", EmitDefaultValue=false)]
        public string AdditionalInfo { get; set; }
    
    }
}
