/*
 * A received cross-border transfer with its identifier, its instruction details, its status and
 * the date that status carries.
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
    /// incoming-cross-border-transfer
    /// </summary>
    [Serialization.DataContract(Name="incoming-cross-border-transfer", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class IncomingCrossBorderTransfer 
    {
        [Serialization::DataMember(Name="transfer-id", EmitDefaultValue=false)]
        public string TransferId { get; set; }
        
        /// <summary>
        /// Typed as CrossBorderTransfer rather than the Instruction base, so only that type and its
        /// subclasses such as NonresidentTransfer fit here, while the shared wire name instruction
        /// is kept.
        /// </summary>
        [Serialization::DataMember(Name="instruction", EmitDefaultValue=false)]
        public CrossBorderTransfer Instruction { get; set; }
        
        [Serialization::DataMember(Name="status", EmitDefaultValue=false)]
        public string Status { get; set; }
        
        /// <summary>
        /// Nullable, so a status without a known date omits this element.
        /// </summary>
        [Serialization::DataMember(Name="status-date", EmitDefaultValue=false)]
        public System.DateTime? StatusDate { get; set; }

    }

}

#pragma warning restore 1591
