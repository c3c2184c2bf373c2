using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Limit setting policy
    /// </summary>
    [DataContract(Name = "limit-setting-policy", Namespace = "entitlements")]
    [XmlRoot(Namespace = "http://bankapi.example/entitlements")]
    [Serializable]
    public class LimitSettingPolicy
    {
        /// <summary>
        /// Online limit setting policies
        /// </summary>
        [DataMember(Name = "online-limit-setting", EmitDefaultValue = false)]
        public string OnlineLimitSetting { get; set; }

        /// <summary>
        /// Card limit setting policies
        /// </summary>
        [DataMember(Name = "card-limit-setting", EmitDefaultValue = false)]
        public string CardLimitSetting { get; set; }
    }
}
