using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// Describes one invalid field of a request together with all errors found for it.
    /// </summary>
    [Serializable]
    [DataContract(Name = "validation-problemItem", Namespace = "case")]
    public class ValidationProblemItem
    {

        /// <summary>
        /// Gets or sets the field. This can be a cookie, header, query or body :
        /// * C - cookie
        /// * H - header
        /// * Q - query
        /// * B - body
        /// </summary>
        [DataMember(Name = "field", EmitDefaultValue = false)]
        public string Field { get; set; }


        /// <summary>
        /// Gets or sets the errors
        /// </summary>
        [DataMember(Name = "errors", EmitDefaultValue = false)]
        public List<ValidationProblemItemErrorsItem> Errors { get; set; }


    }
}
