/*
 * Top-up instruction that extends Instruction with the debtor's name, address and account, an
 * operator code, the Msisdn value and the amount.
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
    /// topup-transfer
    /// </summary>
    [Serialization.DataContract(Name="topup-transfer", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class TopUpTransfer : BelneTo.Rest.PaymentAPI.DataContracts.Models.Instruction
    {
        [Serialization::DataMember(Name="debtor-name", EmitDefaultValue=false)]
        public string DebtorName { get; set; }
        
        [Serialization::DataMember(Name="debtor-address", EmitDefaultValue=false)]
        public Address DebtorAddress { get; set; }
        
        [Serialization::DataMember(Name="debtor-account", EmitDefaultValue=false)]
        public string DebtorAccount { get; set; }
        
        /// <summary>
        /// Operator code and Msisdn are both strings, so leading zeros and a leading plus sign
        /// survive serialization unchanged.
        /// </summary>
        [Serialization::DataMember(Name="operator-code", EmitDefaultValue=false)]
        public string OperatorCode { get; set; }
        
        [Serialization::DataMember(Name="msisdn", EmitDefaultValue=false)]
        public string Msisdn { get; set; }
        
        /// <summary>
        /// Uses the shared Currency type. This member and every other member here are omitted when
        /// null.
        /// </summary>
        [Serialization::DataMember(Name="instructed-amount", EmitDefaultValue=false)]
        public Currency InstructedAmount { get; set; }

    }

}

#pragma warning restore 1591
