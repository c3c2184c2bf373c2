/*
 * Request to change a saved beneficiary: its name and nickname, address, image, trusted flag,
 * accounts and party identifiers, all serialized in the payment contract namespace.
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
    /// modify-beneficiary-command
    /// </summary>
    [Serialization.DataContract(Name="modify-beneficiary-command", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class ModifyBeneficiaryCommand 
    {
        [Serialization::DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        
        [Serialization::DataMember(Name="nickname", EmitDefaultValue=false)]
        public string Nickname { get; set; }
        
        [Serialization::DataMember(Name="address", EmitDefaultValue=false)]
        public Address Address { get; set; }
        
        [Serialization::DataMember(Name="image-url", EmitDefaultValue=false)]
        public string ImageUrl { get; set; }
        
        /// <summary>
        /// Non-nullable and always written, so a request that leaves this flag out deserializes as
        /// false, the same as an explicit false.
        /// </summary>
        [Serialization::DataMember(Name="is-trusted", EmitDefaultValue=true)]
        public bool IsTrusted { get; set; }
        
        /// <summary>
        /// A null list is omitted entirely while an empty list is still written, so a reader that
        /// checks for presence can tell the two apart.
        /// </summary>
        [Serialization::DataMember(Name="accounts", EmitDefaultValue=false)]
        public Collections.List<AccountInfo> Accounts { get; set; }
        
        [Serialization::DataMember(Name="identifiers", EmitDefaultValue=false)]
        public Collections.List<PartyIdentifier> Identifiers { get; set; }

    }

}

#pragma warning restore 1591
