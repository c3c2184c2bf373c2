using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Owned device data contract 
    /// </summary>
    [Serializable]
    [DataContract(Name = "owned-device", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class OwnedDevice
    {
        /// <summary>
        /// Device id
        /// </summary>
        [DataMember(Name = "device-id", EmitDefaultValue = false)]
        public string DeviceId { get; set; }

        /// <summary>
        /// External device id
        /// </summary>
        [DataMember(Name = "external-device-id", EmitDefaultValue = false)]
        public string ExternalDeviceId { get; set; }

        /// <summary>
        /// External device id kind
        /// </summary>
        [DataMember(Name = "external-device-id-kind", EmitDefaultValue = false)]
        public string ExternalDeviceIdKind { get; set; }

        /// <summary>
        /// Owner id
        /// </summary>
        [DataMember(Name = "owner-id", EmitDefaultValue = false)]
        public string OwnerId { get; set; }

        /// <summary>
        /// Capabilities
        /// </summary>
        [DataMember(Name = "capabilities", EmitDefaultValue = false)]
        public List<string> Capabilities { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// Nickname
        /// </summary>
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        /// <summary>
        /// Operating system
        /// </summary>
        [DataMember(Name = "operating-system", EmitDefaultValue = false)]
        public string OperatingSystem { get; set; }

        /// <summary>
        /// Manufacturer name
        /// </summary>
        [DataMember(Name = "manufacturer", EmitDefaultValue = false)]
        public string Manufacturer { get; set; }

        /// <summary>
        /// Model name
        /// </summary>
        [DataMember(Name = "model", EmitDefaultValue = false)]
        public string Model { get; set; }

        /// <summary>
        /// Registration time
        /// </summary>
        [DataMember(Name = "registration-time", EmitDefaultValue = false)]
        public DateTime? RegistrationTime { get; set; }

        /// <summary>
        /// Push registered
        /// </summary>
        [DataMember(Name = "push-registered", EmitDefaultValue = false)]
        public bool? PushRegistered { get; set; }

        /// <summary>
        /// Push handle
        /// </summary>
        [DataMember(Name = "push-handle", EmitDefaultValue = false)]
        public string PushHandle { get; set; }

        /// <summary>
        /// Push handle expiration date
        /// </summary>
        [DataMember(Name = "push-handle-expiration", EmitDefaultValue = false)]
        public DateTime? PushHandleExpiration { get; set; }

        /// <summary>
        /// Push platform
        /// </summary>
        [DataMember(Name = "push-platform", EmitDefaultValue = false)]
        public string PushPlatform { get; set; }
    }
}
