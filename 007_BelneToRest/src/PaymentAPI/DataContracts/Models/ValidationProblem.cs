/*
 * Error response body that holds a list of validation errors.
 */
#pragma warning disable CS1591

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



    /// <summary>
    /// validation-problem
    /// </summary>
    [Serialization.DataContract(Name="validation-problem", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class ValidationProblem 
    {
        /// <summary>
        /// Each entry carries a tag, an error and a message. A null list is omitted, so a problem
        /// with no errors serializes as an empty object.
        /// </summary>
        [Serialization::DataMember(Name="errors", EmitDefaultValue=false)]
        public Collections.List<ValidationProblemErrorsItem> Errors { get; set; }

    }

}

#pragma warning restore 1591
