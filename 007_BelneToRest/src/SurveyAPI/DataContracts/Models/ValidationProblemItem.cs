using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using BelneTo.Rest.SurveyAPI.DataContracts.Models;

namespace BelneTo.Rest.SurveyAPI.DataContracts.Models
{
    /// <summary>
    /// Contains problems from validation against Json model
    /// </summary>
    [DataContract(Name = "validation-problemItem", Namespace = "survey")]
    [Serializable]
    public class ValidationProblemItem
    {
        /// <summary>
        /// Gets or sets the field name
        /// </summary>
        [DataMember(Name = "field", EmitDefaultValue = false)]
        public string Field { get; set; }

        /// <summary>
        /// Gets or sets the list of validation problems for one field
        /// </summary>
        [DataMember(Name = "errors", EmitDefaultValue = false)]
        public List<ValidationProblemItemErrorsItem> Errors { get; set; }
    }
}
