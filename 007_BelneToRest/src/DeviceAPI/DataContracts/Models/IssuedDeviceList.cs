using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Issued device list data contract 
    /// </summary>
    [Serializable]
    [DataContract(Name = "issued-device-list", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class IssuedDeviceList
    {
        /// <summary>
        /// List of issued devices
        /// </summary>
        [DataMember(Name = "devices", EmitDefaultValue = false)]
        public List<IssuedDevice> Devices { get; set; }
    }
}
