using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Add linked account command data contract
    /// </summary>
    [Serializable]
    [DataContract(Name = "add-linked-account-command", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class AddLinkedAccountCommand
    {
        /// <summary>
        /// Account info
        /// </summary>
        [DataMember(Name = "linked-account", EmitDefaultValue = false)]
        public RelatedAccountInfo LinkedAccount { get; set; }
    }
}
