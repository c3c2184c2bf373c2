using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Limit group get list
    /// </summary>
    [Serializable]
    [DataContract(Name = "online-limit-groups-get-list-uri-params", Namespace = "entitlements")]
    public class OnlineLimitGroupsGetListUriParams
    {
        /// <summary>
        /// Customer number
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Names of categories interesting for the requester. If not specified, returns all visible limit groups.
        /// </summary>
        [DataMember(Name = "categories", EmitDefaultValue = false)]
        public List<string> Categories { get; set; }
    }
}
