/*
 * A transfer as reported back: its identifier, its status and status date, its origination time,
 * its kind and direction, and the instruction behind it.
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
    /// transfer
    /// </summary>
    [Serialization.DataContract(Name="transfer", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class Transfer 
    {
        [Serialization::DataMember(Name="transfer-id", EmitDefaultValue=false)]
        public string TransferId { get; set; }
        
        [Serialization::DataMember(Name="status", EmitDefaultValue=false)]
        public string Status { get; set; }
        
        /// <summary>
        /// There are two separate nullable times, StatusDate for the status and Originated for
        /// origination, and each is omitted when unset.
        /// </summary>
        [Serialization::DataMember(Name="status-date", EmitDefaultValue=false)]
        public System.DateTime? StatusDate { get; set; }
        
        [Serialization::DataMember(Name="originated", EmitDefaultValue=false)]
        public System.DateTime? Originated { get; set; }
        
        /// <summary>
        /// Kind and direction are free strings; this contract declares no set of allowed values for
        /// them.
        /// </summary>
        [Serialization::DataMember(Name="transfer-kind", EmitDefaultValue=false)]
        public string TransferKind { get; set; }
        
        [Serialization::DataMember(Name="direction", EmitDefaultValue=false)]
        public string Direction { get; set; }
        
        /// <summary>
        /// Typed as the Instruction base, so the serializers rely on the KnownType and XmlInclude
        /// lists on Instruction to write and read the concrete subclass.
        /// </summary>
        [Serialization::DataMember(Name="instruction", EmitDefaultValue=false)]
        public Instruction Instruction { get; set; }

    }

}

#pragma warning restore 1591
