using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CampaignAPI.DataContracts.UriParams
{
    /// <summary>
    /// Used to retrieve parameters from URI for capture response operation
    /// </summary>
    [Serializable]
    [DataContract(Name = "campaigns-capture-response-uri-params", Namespace = "campaign")]
    public class CampaignsCaptureResponseUriParams
    {        
        /// <summary>
        /// Campaign taken from the URI of the capture response call.
        /// </summary>
        [DataMember(Name = "campaign-code", EmitDefaultValue = false)]
        public string CampaignCode { get; set; }
    }
}
