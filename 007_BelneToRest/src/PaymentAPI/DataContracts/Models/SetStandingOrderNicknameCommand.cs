/*
 * Single-field request that sets a standing order's nickname. It carries no Serializable
 * attribute, so only the data contract and XML attributes apply to it.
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
    /// set-standing-order-nickname-command
    /// </summary>
    [Serialization.DataContract(Name="set-standing-order-nickname-command", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    public partial class SetStandingOrderNicknameCommand 
    {
        /// <summary>
        /// Omitted when null, so sending null produces a body with no nickname element at all.
        /// </summary>
        [Serialization::DataMember(Name="nickname", EmitDefaultValue=false)]
        public string Nickname { get; set; }

    }

}

#pragma warning restore 1591
