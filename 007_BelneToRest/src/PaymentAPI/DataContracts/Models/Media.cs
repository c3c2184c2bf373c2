/*
 * Two optional image references attached to an instruction, one for the payment itself and one for
 * the party.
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
    /// media
    /// </summary>
    [Serialization.DataContract(Name="media", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class Media 
    {
        /// <summary>
        /// Both are plain strings with no format enforced here, and each is omitted when null, so a
        /// media object may serialize with neither.
        /// </summary>
        [Serialization::DataMember(Name="image", EmitDefaultValue=false)]
        public string Image { get; set; }
        
        [Serialization::DataMember(Name="party-image", EmitDefaultValue=false)]
        public string PartyImage { get; set; }

    }

}

#pragma warning restore 1591
