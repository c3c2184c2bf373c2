using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Owned device list data contract 
    /// </summary>
    [Serializable]
    [DataContract(Name = "owned-device-list", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class OwnedDeviceList
    {
        /// <summary>
        /// List of owned devices
        /// </summary>
        [DataMember(Name = "devices", EmitDefaultValue = false)]
        public List<OwnedDevice> Devices { get; set; }
    }
}
