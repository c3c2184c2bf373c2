/*
 * An identifier value with its kind, used in the identifier list of the beneficiary command.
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
    /// party-identifier
    /// </summary>
    [Serialization.DataContract(Name="party-identifier", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class PartyIdentifier 
    {
        [Serialization::DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        
        /// <summary>
        /// Tagged with the common Discriminator attribute, like Instruction.Kind, so both types
        /// follow the same convention; a null kind is omitted.
        /// </summary>
        [BelneTo.Rest.Common.Attributes.Discriminator]
        [Serialization::DataMember(Name="kind", EmitDefaultValue=false)]
        public string Kind { get; set; }

    }

}

#pragma warning restore 1591
