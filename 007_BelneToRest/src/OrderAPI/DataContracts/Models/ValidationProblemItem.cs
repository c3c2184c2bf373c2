/*
 * Pairs a field name with the list of validation errors found for that field, as a serializable
 * data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [DataContract(Name = "validation-problemItem", Namespace="order")]
    [Serializable]
    public class ValidationProblemItem  
    {
        /// <summary>
        /// Name of the model's field causing a validation problem
        /// </summary>
        [DataMember(Name="field", EmitDefaultValue=false)]
        public string Field { get; set; }
    
        /// <summary>
        /// Each entry names one rule and gives its message; a null list is omitted from output,
        /// while an empty list is still written.
        /// </summary>
        [DataMember(Name="errors", EmitDefaultValue=false)]
        public List<ValidationProblemItemErrorsItem> Errors { get; set; }
    
    }
}
