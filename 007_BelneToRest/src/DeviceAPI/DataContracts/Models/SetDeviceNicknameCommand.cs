using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Set device nickname command data contract
    /// </summary>
    [Serializable]
    [DataContract(Name = "set-device-nickname-command", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class SetDeviceNicknameCommand
    {
        /// <summary>
        /// Device nickname
        /// </summary>
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }
    }
}
