using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Limit group activate command
    /// </summary>
    [DataContract(Name = "activate-limit-group-command", Namespace = "entitlements")]
    [XmlRoot(Namespace = "http://bankapi.example/entitlements")]
    [Serializable]
    public class ActivateLimitGroupCommand
    {
        /// <summary>
        /// Identifier of the limit group that should be activated
        /// </summary>
        [DataMember(Name = "group-id", EmitDefaultValue = false)]
        public string GroupId { get; set; }
    }
}
