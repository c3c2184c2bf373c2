/*
 * Pairs a currency code with an optional decimal amount, serialized in the payment contract
 * namespace.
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
    /// currency
    /// </summary>
    [Serialization.DataContract(Name="currency", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class Currency 
    {
        [Serialization::DataMember(Name="code", EmitDefaultValue=false)]
        public string Code { get; set; }
        
        /// <summary>
        /// Nullable, so an unset amount is omitted entirely. An amount of 0 is still a value and is
        /// written, because only null counts as the default here.
        /// </summary>
        [Serialization::DataMember(Name="amount", EmitDefaultValue=false)]
        public decimal? Amount { get; set; }

    }

}

#pragma warning restore 1591
