using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.SurveyAPI.DataContracts.Models
{
    /// <summary>
    /// A single error for a field of a survey request.
    /// </summary>
    [Serializable]
    [DataContract(Name = "validation-problemItem_errorsItem", Namespace = "survey")]
    public class ValidationProblemItemErrorsItem
    {
        [DataMember(Name = "error", EmitDefaultValue = false)]
        public string Error { get; set; }

        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }
    }
}
