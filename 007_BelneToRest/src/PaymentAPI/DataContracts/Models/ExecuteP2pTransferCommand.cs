/*
 * Request to execute a person-to-person transfer. It carries the creditor's name, address and
 * account, an optional marketing consent flag, the amount as a Currency, and a collection method
 * and code; every member is omitted from the output when null.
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
    /// execute-p2p-transfer-command
    /// </summary>
    [Serialization.DataContract(Name="execute-p2p-transfer-command", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class ExecuteP2pTransferCommand 
    {
        [Serialization::DataMember(Name="creditor-name", EmitDefaultValue=false)]
        public string CreditorName { get; set; }
        
        [Serialization::DataMember(Name="creditor-address", EmitDefaultValue=false)]
        public Address CreditorAddress { get; set; }
        
        [Serialization::DataMember(Name="creditor-account", EmitDefaultValue=false)]
        public string CreditorAccount { get; set; }
        
        /// <summary>
        /// Nullable, so three states travel: consent given, consent refused, or not stated, and the
        /// last is written as no element.
        /// </summary>
        [Serialization::DataMember(Name="marketing-consent", EmitDefaultValue=false)]
        public bool? MarketingConsent { get; set; }
        
        /// <summary>
        /// Code and amount travel together in one Currency object, whose own Amount may still be
        /// null.
        /// </summary>
        [Serialization::DataMember(Name="instructed-amount", EmitDefaultValue=false)]
        public Currency InstructedAmount { get; set; }
        
        /// <summary>
        /// Method and code are free strings; this contract declares no set of accepted values for
        /// them.
        /// </summary>
        [Serialization::DataMember(Name="collection-method", EmitDefaultValue=false)]
        public string CollectionMethod { get; set; }
        
        [Serialization::DataMember(Name="collection-code", EmitDefaultValue=false)]
        public string CollectionCode { get; set; }

    }

}

#pragma warning restore 1591
