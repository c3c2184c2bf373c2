/*
 * Middle layer of the activate-benefits request, holding the Benefit list under the member name
 * items.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CampaignAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "activate-benefits-command_benefits", Namespace = "campaign")]
    public class ActivateBenefitsCommandBenefits
    {        
        /// <summary>
        /// A null list is omitted when serialized, but an empty list is still written.
        /// </summary>
        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<Benefit> Items { get; set; }
    }
}
