/*
 * Person-to-person instruction that extends Instruction with the debtor's name, address and
 * account number, the creditor's name, identifier and identity kind, the amount, and a message
 * from the debtor. Each member is omitted when null.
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
    /// p2p-transfer
    /// </summary>
    [Serialization.DataContract(Name="p2p-transfer", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class P2pTransfer : BelneTo.Rest.PaymentAPI.DataContracts.Models.Instruction
    {
        [Serialization::DataMember(Name="debtor-name", EmitDefaultValue=false)]
        public string DebtorName { get; set; }
        
        [Serialization::DataMember(Name="debtor-address", EmitDefaultValue=false)]
        public Address DebtorAddress { get; set; }
        
        [Serialization::DataMember(Name="creditor-name", EmitDefaultValue=false)]
        public string CreditorName { get; set; }
        
        [Serialization::DataMember(Name="debtor-account-number", EmitDefaultValue=false)]
        public string DebtorAccountNumber { get; set; }
        
        /// <summary>
        /// The creditor is named by an identifier together with the kind of identity it is, rather
        /// than by an account number, so these two strings are read as a pair.
        /// </summary>
        [Serialization::DataMember(Name="creditor-identifier", EmitDefaultValue=false)]
        public string CreditorIdentifier { get; set; }
        
        [Serialization::DataMember(Name="creditor-identity-kind", EmitDefaultValue=false)]
        public string CreditorIdentityKind { get; set; }
        
        /// <summary>
        /// Uses the shared Currency type, so the code and amount arrive together, and Amount may
        /// itself be null.
        /// </summary>
        [Serialization::DataMember(Name="instructed-amount", EmitDefaultValue=false)]
        public Currency InstructedAmount { get; set; }
        
        /// <summary>
        /// Free text passed through as given; this contract declares no length limit for it.
        /// </summary>
        [Serialization::DataMember(Name="debtor-message", EmitDefaultValue=false)]
        public string DebtorMessage { get; set; }

    }

}

#pragma warning restore 1591
