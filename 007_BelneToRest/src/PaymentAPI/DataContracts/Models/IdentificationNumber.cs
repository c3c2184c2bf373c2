/*
 * A number paired with the kind of identification it is, serialized in the party contract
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
    /// identification-number
    /// </summary>
    [Serialization.DataContract(Name="identification-number", Namespace="party")]
    [Xml.XmlRoot(Namespace="http://vendor.example/party")]
    [System.Serializable]
    public partial class IdentificationNumber 
    {
        /// <summary>
        /// Kept as a string, so leading zeros and letters survive; this member and Kind are both
        /// omitted when null.
        /// </summary>
        [Serialization::DataMember(Name="number", EmitDefaultValue=false)]
        public string Number { get; set; }
        
        [Serialization::DataMember(Name="kind", EmitDefaultValue=false)]
        public string Kind { get; set; }

    }

}

#pragma warning restore 1591
