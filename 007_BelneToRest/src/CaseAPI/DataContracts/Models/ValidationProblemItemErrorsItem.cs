using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// A single error for a field; its error code may carry a dot-separated detail suffix after the
    /// base category.
    /// </summary>
    [Serializable]
    [DataContract(Name = "validation-problemItem_errorsItem", Namespace = "case")]
    public class ValidationProblemItemErrorsItem
    {


        /// <summary>
        /// Gets or sets the error, codified string that represents general error categories
        /// ### Base errors:
        /// * Missing // Field is required but was not provided - date is valid format
        /// * Null // Field is required but was null or empty
        /// * Invalid // Field is invalid - date is valid format
        /// * BadlyFormatted // Date is badly formatted
        /// ### Notes:
        /// Base error can be used as a prefix for more detailed error type.
        /// e.g Missing or Invalid categories can be followed by a dot and detailed error code.
        /// </summary>
        [DataMember(Name = "error", EmitDefaultValue = false)]
        public string Error { get; set; }


        /// <summary>
        /// Gets or sets the error message
        /// </summary>
        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }


    }
}
