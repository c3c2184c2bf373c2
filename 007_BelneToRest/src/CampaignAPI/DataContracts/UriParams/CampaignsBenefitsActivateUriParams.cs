using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CampaignAPI.DataContracts.UriParams
{
    /// <summary>
    /// Used to retrieve parameters from URI for activate operation
    /// </summary>
    [Serializable]
    [DataContract(Name = "campaigns-benefits-activate-uri-params", Namespace = "campaign")]
    public class CampaignsBenefitsActivateUriParams
    {        
        /// <summary>
        /// Campaign taken from the URI path of the activate call.
        /// </summary>
        [DataMember(Name = "campaign-code", EmitDefaultValue = false)]
        public string CampaignCode { get; set; }
    }
}
