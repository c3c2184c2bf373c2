using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Related account info data contract
    /// </summary>
    [Serializable]
    [DataContract(Name = "related-account-info", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class RelatedAccountInfo
    {
        /// <summary>
        /// Account number
        /// </summary>
        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Role kind
        /// </summary>
        [DataMember(Name = "role-kind", EmitDefaultValue = false)]
        public string RoleKind { get; set; }
    }
}
