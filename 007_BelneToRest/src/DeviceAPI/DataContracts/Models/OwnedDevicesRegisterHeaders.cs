using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Headers of the Owned-Devices-Register response
    /// </summary>
    [Serializable]
    [DataContract(Name = "OwnedDevices-Register-Headers", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class OwnedDevicesRegisterHeaders
    {
        /// <summary>
        /// Location
        /// </summary>
        [DataMember(Name = "Location", EmitDefaultValue = false)]
        public string Location { get; set; }
    }
}
