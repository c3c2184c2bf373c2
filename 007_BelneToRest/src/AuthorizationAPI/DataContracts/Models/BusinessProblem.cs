/*
 * Reports a problem in the authorization API as three strings: a problem value, a message and
 * details, each left out when null. It is also marked [Serializable] alongside its data contract.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AuthorizationAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "business-problem", Namespace = "authorization")]
    public class BusinessProblem
    {
        [DataMember(Name = "problem", EmitDefaultValue = false)]
        public string Problem { get; set; }

        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }

        [DataMember(Name = "details", EmitDefaultValue = false)]
        public string Details { get; set; }
    }
}
