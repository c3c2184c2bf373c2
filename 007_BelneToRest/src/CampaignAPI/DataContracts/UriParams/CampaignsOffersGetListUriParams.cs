/*
 * Holds the values read from the URI when listing campaign offers. Every field is an optional
 * string, and with EmitDefaultValue false any unset one is left out when the object is serialized.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CampaignAPI.DataContracts.UriParams
{
    /// <summary>
    /// Used to retrieve parameters from URI for get list operation
    /// </summary>
    [Serializable]
    [DataContract(Name = "campaigns-offers-get-list-uri-params", Namespace = "campaign")]
    public class CampaignsOffersGetListUriParams
    {        
        /// <summary>
        /// Each wire name is the hyphenated DataMember Name, so renaming a property keeps the
        /// contract, but editing Name changes which parameter name is read and written.
        /// </summary>
        [DataMember(Name = "pan", EmitDefaultValue = false)]
        public string Pan { get; set; }
        
        [DataMember(Name = "campaign-code", EmitDefaultValue = false)]
        public string CampaignCode { get; set; }
        
        [DataMember(Name = "channel-code", EmitDefaultValue = false)]
        public string ChannelCode { get; set; }
        
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
        
        [DataMember(Name = "product-code", EmitDefaultValue = false)]
        public string ProductCode { get; set; }
        
        [DataMember(Name = "preferred-language", EmitDefaultValue = false)]
        public string PreferredLanguage { get; set; }
    }
}
