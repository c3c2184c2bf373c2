using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Set Limit
    /// </summary>
    [DataContract(Name = "set-limit-command", Namespace = "entitlements")]
    [XmlRoot(Namespace = "http://bankapi.example/entitlements")]
    [Serializable]
    public class SetLimitCommand
    {
        /// <summary>
        /// Identifier of the limit
        /// </summary>
        [DataMember(Name = "limit-id", EmitDefaultValue = false)]
        public string LimitId { get; set; }

        /// <summary>
        /// The value that is to be set
        /// </summary>
        [DataMember(Name = "limit-value", EmitDefaultValue = false)]
        public LimitCondition LimitValue { get; set; }
    }
}
