using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// Product access service channel.
    /// </summary>
    [Serializable]
    [DataContract(Name = "product-access-service-channel", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    public class ProductAccessServiceChannel
    {
        /// <summary>
        /// Service channel identifier.
        /// </summary>
        [DataMember(Name = "channel-code", EmitDefaultValue = false)]
        public string ChannelCode { get; set; }

        /// <summary>
        /// Service channel name.
        /// </summary>
        [DataMember(Name = "channel-name", EmitDefaultValue = false)]
        public string ChannelName { get; set; }
    }
}
