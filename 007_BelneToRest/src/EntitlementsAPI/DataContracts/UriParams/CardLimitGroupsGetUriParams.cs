using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Limit group get
    /// </summary>
    [Serializable]
    [DataContract(Name = "card-limit-groups-get-uri-params", Namespace = "entitlements")]
    public class CardLimitGroupsGetUriParams
    {
        /// <summary>
        /// Card number
        /// </summary>
        [DataMember(Name = "card-number", EmitDefaultValue = false)]
        public string CardNumber { get; set; }

        /// <summary>
        /// Names of categories interesting for the requester. If not specified, returns all visible limit groups.
        /// </summary>
        [DataMember(Name = "categories", EmitDefaultValue = false)]
        public List<string> Categories { get; set; }
    }
}
