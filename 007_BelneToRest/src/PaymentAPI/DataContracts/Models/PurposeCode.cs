/*
 * A payment purpose code with its description, its code type and the documents associated with it.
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
    /// purpose-code
    /// </summary>
    [Serialization.DataContract(Name="purpose-code", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class PurposeCode 
    {
        [Serialization::DataMember(Name="code", EmitDefaultValue=false)]
        public string Code { get; set; }
        
        [Serialization::DataMember(Name="code-description", EmitDefaultValue=false)]
        public string CodeDescription { get; set; }
        
        /// <summary>
        /// A list of plain strings. A null list is omitted while an empty list is written, so a
        /// reader can tell an empty list from a missing one.
        /// </summary>
        [Serialization::DataMember(Name="documents", EmitDefaultValue=false)]
        public Collections.List<string> Documents { get; set; }
        
        /// <summary>
        /// Code and type are separate strings, and nothing in this contract makes their combination
        /// unique.
        /// </summary>
        [Serialization::DataMember(Name="code-type", EmitDefaultValue=false)]
        public string CodeType { get; set; }

    }

}

#pragma warning restore 1591
