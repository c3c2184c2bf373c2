/*
 * Reports validation problems per field. Each ValidationProblemItem names a field and holds a list
 * of error entries, each with an error string and a message.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models {
    [Serializable]
    [DataContract(Namespace = "arrangement", Name = "validation-problemItem")]
    public class ValidationProblemItem {
        [DataMember(Name = "field", EmitDefaultValue = false)]
        public string Field { get; set; }

        [DataMember(Name = "errors", EmitDefaultValue = false)]
        public List<ValidationProblemItemErrorsItem> Errors { get; set; }
    }

    /// <summary>
    /// Entry type for ValidationProblemItem.Errors. Both members are omitted from output when null,
    /// so an entry with only Message set carries just message.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "arrangement", Name = "validation-problemItem_errorsItem")]
    public class ValidationProblemItemErrorsItem {
        [DataMember(Name = "error", EmitDefaultValue = false)]
        public string Error { get; set; }

        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }
    }
}
