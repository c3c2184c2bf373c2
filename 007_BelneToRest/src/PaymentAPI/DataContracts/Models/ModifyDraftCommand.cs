/*
 * Request to change an existing draft, with the same four members and wire names as the
 * create-draft command.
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
    /// modify-draft-command
    /// </summary>
    [Serialization.DataContract(Name="modify-draft-command", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class ModifyDraftCommand 
    {
        /// <summary>
        /// Declared as the Instruction base, so an instance of any listed subclass may be sent; a
        /// null instruction is left out of the output.
        /// </summary>
        [Serialization::DataMember(Name="instruction", EmitDefaultValue=false)]
        public Instruction Instruction { get; set; }
        
        [Serialization::DataMember(Name="transfer-kind", EmitDefaultValue=false)]
        public string TransferKind { get; set; }
        
        /// <summary>
        /// A plain bool that is written even when false, so every modify request carries a template
        /// flag, and an omitted flag deserializes as false.
        /// </summary>
        [Serialization::DataMember(Name="is-template", EmitDefaultValue=true)]
        public bool IsTemplate { get; set; }
        
        [Serialization::DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

    }

}

#pragma warning restore 1591
