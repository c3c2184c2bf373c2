/*
 * Request body for a deposit termination calculation, naming the arrangement by number; a null
 * number leaves the body with no members.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "deposit-termination-calculation-request", Namespace = "order")]
    public class DepositTerminationCalculationRequest
    {
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }
    }
}
