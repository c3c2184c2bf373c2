using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Issued device data contract 
    /// </summary>
    [Serializable]
    [DataContract(Name = "issued-device", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    [KnownType(typeof(PaymentCard))]
    [XmlInclude(typeof(PaymentCard))]
    public class IssuedDevice
    {
        /// <summary>
        /// Represents type of the device
        /// </summary>
        [Common.Attributes.Discriminator]
        [DataMember(Name = "kind")]
        public string Kind { get; set; }

        /// <summary>
        /// Device id
        /// </summary>
        [DataMember(Name = "device-id", EmitDefaultValue = false)]
        public string DeviceId { get; set; }

        /// <summary>
        /// Holder id
        /// </summary>
        [DataMember(Name = "holder-id", EmitDefaultValue = false)]
        public string HolderId { get; set; }

        /// <summary>
        /// Capabilities of the device
        /// </summary>
        [DataMember(Name = "capabilities", EmitDefaultValue = false)]
        public List<string> Capabilities { get; set; }

        /// <summary>
        /// Indicates whether activation of electronic channels is allowed
        /// </summary>
        [DataMember(Name = "electronic-channels-activation-allowed", EmitDefaultValue = false)]
        public bool? ElectronicChannelsActivationAllowed { get; set; }

        /// <summary>
        /// Nickname
        /// </summary>
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }
    }
}
