using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Limit
    /// </summary>
    [DataContract(Name = "limit", Namespace = "entitlements")]
    [XmlRoot(Namespace = "http://bankapi.example/entitlements")]
    [Serializable]
    public class Limit
    {
        /// <summary>
        /// Unique limit identifier depending on arrangement-kind.
        /// </summary>
        [DataMember(Name = "limit-id", EmitDefaultValue = false)]
        public string LimitId { get; set; }

        /// <summary>
        /// Contains name of group that this limit belongs to.
        /// </summary>
        [DataMember(Name = "limit-group", EmitDefaultValue = false)]
        public string LimitGroup { get; set; }

        /// <summary>
        /// Next period start
        /// </summary>
        [DataMember(Name = "period-reset", EmitDefaultValue = false)]
        public DateTime? PeriodReset { get; set; }

        /// <summary>
        /// Limit condition
        /// </summary>
        [DataMember(Name = "condition", EmitDefaultValue = false)]
        public LimitCondition Condition { get; set; }

        /// <summary>
        /// Limit limit-usage
        /// </summary>
        [DataMember(Name = "usage", EmitDefaultValue = false)]
        public LimitUsage Usage { get; set; }
    }
}
