/*
 * Latitude, longitude and a mapped address, attached to an instruction or sent on their own in a
 * geolocation command.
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
    /// geolocation
    /// </summary>
    [Serialization.DataContract(Name="geolocation", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class Geolocation 
    {
        /// <summary>
        /// Non-nullable with EmitDefaultValue set to true, so a coordinate of 0 is written as 0
        /// rather than dropped, and a point on the equator keeps its value.
        /// </summary>
        [Serialization::DataMember(Name="lat", EmitDefaultValue=true)]
        public decimal Lat { get; set; }
        
        /// <summary>
        /// The property cannot be named long because that is a C# keyword, so the wire name long is
        /// set here explicitly.
        /// </summary>
        [Serialization::DataMember(Name="long", EmitDefaultValue=true)]
        public decimal LongProperty { get; set; }
        
        /// <summary>
        /// EmitDefaultValue is true here, so a null address is written as an explicit null instead
        /// of being omitted.
        /// </summary>
        [Serialization::DataMember(Name="mapped-address", EmitDefaultValue=true)]
        public string MappedAddress { get; set; }

    }

}

#pragma warning restore 1591
