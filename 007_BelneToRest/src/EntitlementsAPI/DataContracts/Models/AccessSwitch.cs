using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Access switch
    /// </summary>
    [DataContract(Name = "access-switch", Namespace = "entitlements")]
    [XmlRoot(Namespace = "http://bankapi.example/entitlements")]
    [Serializable]
    public class AccessSwitch
    {
        /// <summary>
        /// Access switch identifier.
        /// </summary>
        [DataMember(Name = "switch-kind", EmitDefaultValue = false)]
        public string SwitchKind { get; set; }

        /// <summary>
        /// Access switch value.
        /// </summary>
        [DataMember(Name = "switch-state", EmitDefaultValue = false)]
        public string SwitchState { get; set; }
    }
}
