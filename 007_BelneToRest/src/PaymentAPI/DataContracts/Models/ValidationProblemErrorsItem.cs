/*
 * One validation error, made of a tag, an error and a human-readable message, each a string
 * omitted when null. The contract name mixes an underscore with hyphens, and it is the wire name,
 * so renaming the class leaves it unchanged.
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
    /// validation-problem_errorsItem
    /// </summary>
    [Serialization.DataContract(Name="validation-problem_errorsItem", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class ValidationProblemErrorsItem 
    {
        [Serialization::DataMember(Name="tag", EmitDefaultValue=false)]
        public string Tag { get; set; }
        
        [Serialization::DataMember(Name="error", EmitDefaultValue=false)]
        public string Error { get; set; }
        
        [Serialization::DataMember(Name="message", EmitDefaultValue=false)]
        public string Message { get; set; }

    }

}

#pragma warning restore 1591
