using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    /// <summary>
    /// A single failed rule on a field. Error is the rule name that code can match on, and Message
    /// is text for people, so the two should not be swapped.
    /// </summary>
    [DataContract(Name = "validation-problemItem_errorsItem", Namespace="order")]
    [Serializable]
    public class ValidationProblemItemErrorsItem  
    {
        /// <summary>
        /// Human and machine readable name of a specific validation rule that was applied to the model's property causing the validation problem
        /// </summary>
        [DataMember(Name="error", EmitDefaultValue=false)]
        public string Error { get; set; }
    
        /// <summary>
        /// Human readable message explaining the problem and possible ways of fixing it
        /// </summary>
        [DataMember(Name="message", EmitDefaultValue=false)]
        public string Message { get; set; }
    
    }
}
