/*
 * Base type for payment instructions, holding the members every kind shares: a kind tag, an
 * instruction identifier, attached media and a geolocation. The KnownType and XmlInclude
 * attributes name the subclasses each serializer may meet where an Instruction is declared.
 * Because of this, a field typed Instruction, as in Transfer or Draft, can carry a listed subclass
 * and round-trip its extra members.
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
    /// instruction
    /// </summary>
    [Serialization.KnownType(typeof(BelneTo.Rest.PaymentAPI.DataContracts.Models.BalanceTransfer))]
    [Serialization.KnownType(typeof(BelneTo.Rest.PaymentAPI.DataContracts.Models.CreditTransfer))]
    [Serialization.KnownType(typeof(BelneTo.Rest.PaymentAPI.DataContracts.Models.CrossBorderTransfer))]
    [Serialization.KnownType(typeof(BelneTo.Rest.PaymentAPI.DataContracts.Models.NonresidentTransfer))]
    [Serialization.KnownType(typeof(BelneTo.Rest.PaymentAPI.DataContracts.Models.TopUpTransfer))]
    [Serialization.KnownType(typeof(BelneTo.Rest.PaymentAPI.DataContracts.Models.BillPayment))]
    [Serialization.DataContract(Name="instruction", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [Xml.XmlInclude(typeof(BalanceTransfer))]
    [Xml.XmlInclude(typeof(CreditTransfer))]
    [Xml.XmlInclude(typeof(CrossBorderTransfer))]
    [Xml.XmlInclude(typeof(NonresidentTransfer))]
    [Xml.XmlInclude(typeof(P2pTransfer))]
    [Xml.XmlInclude(typeof(TopUpTransfer))]
    [Xml.XmlInclude(typeof(BillPayment))]
    [System.Serializable]
    public partial class Instruction 
    {
        /// <summary>
        /// The only member here tagged with the common Discriminator attribute, so keep the
        /// attribute on this property when changing it; the value is omitted when null.
        /// </summary>
        [BelneTo.Rest.Common.Attributes.Discriminator]
        [Serialization::DataMember(Name="kind", EmitDefaultValue=false)]
        public string Kind { get; set; }
        
        [Serialization::DataMember(Name="instruction-id", EmitDefaultValue=false)]
        public string InstructionId { get; set; }
        
        /// <summary>
        /// Media and geolocation are optional nested objects, each omitted when null. Both live on
        /// the base, so every subclass inherits them.
        /// </summary>
        [Serialization::DataMember(Name="media", EmitDefaultValue=false)]
        public Media Media { get; set; }
        
        [Serialization::DataMember(Name="geolocation", EmitDefaultValue=false)]
        public Geolocation Geolocation { get; set; }

    }

}

#pragma warning restore 1591
