/*
 * Request body for activating benefits: a single wrapper member whose nested object carries the
 * list of Benefit items.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CampaignAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "activate-benefits-command", Namespace = "campaign")]
    public class ActivateBenefitsCommand
    {        
        [DataMember(Name = "benefits", EmitDefaultValue = false)]
        public ActivateBenefitsCommandBenefits Benefits { get; set; }
    }
}
