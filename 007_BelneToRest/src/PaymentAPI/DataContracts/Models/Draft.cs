/*
 * A stored draft as returned to clients: the create-draft fields plus a server identifier and a
 * creation time. Every member is omitted from the output when null.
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
    /// draft
    /// </summary>
    [Serialization.DataContract(Name="draft", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class Draft 
    {
        [Serialization::DataMember(Name="draft-id", EmitDefaultValue=false)]
        public string DraftId { get; set; }
        
        /// <summary>
        /// Nullable timestamp, so a draft without a creation time has no created element at all.
        /// </summary>
        [Serialization::DataMember(Name="created", EmitDefaultValue=false)]
        public System.DateTime? Created { get; set; }
        
        [Serialization::DataMember(Name="instruction", EmitDefaultValue=false)]
        public Instruction Instruction { get; set; }
        
        [Serialization::DataMember(Name="transfer-kind", EmitDefaultValue=false)]
        public string TransferKind { get; set; }
        
        /// <summary>
        /// The create and modify commands always write a plain bool, but here the flag is nullable
        /// and omitted when null, so three states reach a reader: true, false or absent.
        /// </summary>
        [Serialization::DataMember(Name="is-template", EmitDefaultValue=false)]
        public bool? IsTemplate { get; set; }
        
        [Serialization::DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

    }

}

#pragma warning restore 1591
