using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Register device command data contract 
    /// </summary>
    [Serializable]
    [DataContract(Name = "register-device-command", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class RegisterDeviceCommand
    {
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
        /// Operating system
        /// </summary>
        [DataMember(Name = "operating-system", EmitDefaultValue = false)]
        public string OperatingSystem { get; set; }

        /// <summary>
        /// Nickname
        /// </summary>
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        /// <summary>
        /// Brand name
        /// </summary>
        [DataMember(Name = "brand-name", EmitDefaultValue = false)]
        public string BrandName { get; set; }

        /// <summary>
        /// Model name
        /// </summary>
        [DataMember(Name = "model-name", EmitDefaultValue = false)]
        public string ModelName { get; set; }

        /// <summary>
        /// Push platform name
        /// </summary>
        [DataMember(Name = "push-platform", EmitDefaultValue = false)]
        public string PushPlatform { get; set; }

        /// <summary>
        /// Push handle
        /// </summary>
        [DataMember(Name = "push-handle", EmitDefaultValue = false)]
        public string PushHandle { get; set; }

        /// <summary>
        /// List of capabilities
        /// </summary>
        [DataMember(Name = "capabilities", EmitDefaultValue = false)]
        public List<string> Capabilities { get; set; }
    }
}
