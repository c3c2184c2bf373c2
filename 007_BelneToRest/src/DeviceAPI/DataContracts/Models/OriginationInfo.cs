using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Origination info data contract
    /// </summary>
    [Serializable]
    [DataContract(Name = "origination-info", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class OriginationInfo
    {
        /// <summary>
        /// Organization unit
        /// </summary>
        [DataMember(Name = "org-unit", EmitDefaultValue = false)]
        public string OrgUnit { get; set; }

        /// <summary>
        /// Agent
        /// </summary>
        [DataMember(Name = "agent", EmitDefaultValue = false)]
        public string Agent { get; set; }

        /// <summary>
        /// Delivery channel
        /// </summary>
        [DataMember(Name = "channel", EmitDefaultValue = false)]
        public string Channel { get; set; }

        /// <summary>
        /// Application number
        /// </summary>
        [DataMember(Name = "application-number", EmitDefaultValue = false)]
        public string ApplicationNumber { get; set; }
    }
}
