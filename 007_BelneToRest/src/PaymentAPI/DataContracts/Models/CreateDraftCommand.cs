/*
 * Request body for creating a draft payment: the instruction to carry out, a transfer kind, a
 * template flag and a display name. Each is mapped to a hyphenated wire name in the payment
 * contract namespace for both data contract and XML serialization.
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
    /// create-draft-command
    /// </summary>
    [Serialization.DataContract(Name="create-draft-command", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class CreateDraftCommand 
    {
        /// <summary>
        /// Declared as the Instruction base type, so an instance of any subclass Instruction lists
        /// can be sent here; a null instruction is left out of the output.
        /// </summary>
        [Serialization::DataMember(Name="instruction", EmitDefaultValue=false)]
        public Instruction Instruction { get; set; }
        
        [Serialization::DataMember(Name="transfer-kind", EmitDefaultValue=false)]
        public string TransferKind { get; set; }
        
        /// <summary>
        /// This flag is a non-nullable bool with EmitDefaultValue set to true, so false is always
        /// written rather than dropped, and a request that omits the flag deserializes as false.
        /// </summary>
        [Serialization::DataMember(Name="is-template", EmitDefaultValue=true)]
        public bool IsTemplate { get; set; }
        
        [Serialization::DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

    }

}

#pragma warning restore 1591
