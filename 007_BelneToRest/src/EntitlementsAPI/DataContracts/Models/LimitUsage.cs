using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Limit usage
    /// </summary>
    [DataContract(Name = "limit-usage", Namespace = "entitlements")]
    [XmlRoot(Namespace = "http://bankapi.example/entitlements")]
    [Serializable]
    public class LimitUsage
    {
        /// <summary>
        /// Amount of the limit that was already was used
        /// </summary>
        [DataMember(Name = "used-amount", EmitDefaultValue = false)]
        public decimal? UsedAmount { get; set; }

        /// <summary>
        /// Amount of the limit that is remaining and can be used
        /// </summary>
        [DataMember(Name = "remaining-amount", EmitDefaultValue = false)]
        public decimal? RemainingAmount { get; set; }

        /// <summary>
        /// Number of usages that were already used
        /// </summary>
        [DataMember(Name = "used-count", EmitDefaultValue = false)]
        public int? UsedCount { get; set; }

        /// <summary>
        /// Number of usages that are remaining and can be used
        /// </summary>
        [DataMember(Name = "remaining-count", EmitDefaultValue = false)]
        public int? RemainingCount { get; set; }
    }
}
