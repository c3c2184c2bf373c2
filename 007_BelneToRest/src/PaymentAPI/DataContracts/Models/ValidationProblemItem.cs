/*
 * Validation errors grouped by the field they concern. This class has no XmlRoot and uses a
 * contract name distinct from ValidationProblem.
 */
#pragma warning disable 1591

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    using System = global::System;
    using Linq = global::System.Linq;
    using Collections = global::System.Collections.Generic;
    using Serialization = global::System.Runtime.Serialization;
    using Text = global::System.Text;
    using IO = global::System.IO;
    using Net = global::System.Net;
    using Http = global::System.Net.Http;
    using Xml = global::System.Xml.Serialization;

    [Serialization::DataContract(Name = "validation-problemItem", Namespace = "payment")]
    [System.Serializable]
    public partial class ValidationProblemItem
    {
        [Serialization::DataMember(Name = "field", EmitDefaultValue = false)]
        public string Field { get; set; }

        /// <summary>
        /// Errors for this one field, held as ValidationProblemItemErrorsItem entries; a null field
        /// and a null list are both omitted.
        /// </summary>
        [Serialization::DataMember(Name = "errors", EmitDefaultValue = false)]
        public Collections.List<ValidationProblemItemErrorsItem> Errors { get; set; }

    }

}

#pragma warning restore 1591
