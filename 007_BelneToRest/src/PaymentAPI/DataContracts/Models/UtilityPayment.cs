/*
 * A utility bill payment that extends BalanceTransfer with the debtor's name, a settlement
 * account, the issuer's identifier and a list of issuer-defined fields.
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
    /// utility-payment
    /// </summary>
    [Serialization.DataContract(Name="utility-payment", Namespace="payment")]
    [System.Serializable]
    public partial class UtilityPayment : BelneTo.Rest.PaymentAPI.DataContracts.Models.BalanceTransfer
    {
        [Serialization::DataMember(Name="debtor-name", EmitDefaultValue=false)]
        public string DebtorName { get; set; }
        
        [Serialization::DataMember(Name="settlement-account", EmitDefaultValue=false)]
        public string SettlementAccount { get; set; }
        
        [Serialization::DataMember(Name="issuer-id", EmitDefaultValue=false)]
        public string IssuerId { get; set; }
        
        /// <summary>
        /// Issuer fields are open name and value pairs, so extra data an issuer needs can travel
        /// without changing this class; a null list is omitted. Like UtilityField, this class has
        /// no XmlRoot.
        /// </summary>
        [Serialization::DataMember(Name="issuer-fields", EmitDefaultValue=false)]
        public Collections.List<UtilityField> IssuerFields { get; set; }

    }

}

#pragma warning restore 1591
