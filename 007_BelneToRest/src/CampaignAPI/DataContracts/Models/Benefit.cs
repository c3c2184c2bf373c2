/*
 * One benefit to activate, identified by campaign and benefit codes for a customer, with its value
 * carried as text.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CampaignAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "benefit", Namespace = "campaign")]
    public class Benefit
    {        
        [DataMember(Name = "campaign-code", EmitDefaultValue = false)]
        public string CampaignCode { get; set; }
        
        [DataMember(Name = "benefit-code", EmitDefaultValue = false)]
        public string BenefitCode { get; set; }
        
        [DataMember(Name = "benefit-value", EmitDefaultValue = false)]
        public string BenefitValue { get; set; }
        
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
        
        /// <summary>
        /// Nullable so that an unset flag is omitted under EmitDefaultValue = false, while an
        /// explicit false is still written, since null is the default for bool?.
        /// </summary>
        [DataMember(Name = "is-condition-modification", EmitDefaultValue = false)]
        public bool? IsConditionModification { get; set; }
        
        [DataMember(Name = "is-relative-modification", EmitDefaultValue = false)]
        public bool? IsRelativeModification { get; set; }
    }
}
