using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Limit group activate
    /// </summary>
    [Serializable]
    [DataContract(Name = "online-limit-groups-activate-uri-params", Namespace = "entitlements")]
    public class OnlineLimitGroupsActivateUriParams
    {
        /// <summary>
        /// Customer number
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
    }
}
