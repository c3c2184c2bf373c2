/*
 * Request to change an organization's registered name, commercial name and legal structure. It
 * uses the party contract and XML namespaces rather than payment.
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
    /// modify-organization-name-command
    /// </summary>
    [Serialization.DataContract(Name="modify-organization-name-command", Namespace="party")]
    [Xml.XmlRoot(Namespace="http://vendor.example/party")]
    [System.Serializable]
    public partial class ModifyOrganizationNameCommand 
    {
        /// <summary>
        /// Each name is an independent optional string that is omitted when null, so a request may
        /// carry any subset of the three; no length or format rule is set here.
        /// </summary>
        [Serialization::DataMember(Name="registered-name", EmitDefaultValue=false)]
        public string RegisteredName { get; set; }
        
        [Serialization::DataMember(Name="commercial-name", EmitDefaultValue=false)]
        public string CommercialName { get; set; }
        
        [Serialization::DataMember(Name="legal-structure", EmitDefaultValue=false)]
        public string LegalStructure { get; set; }

    }

}

#pragma warning restore 1591
