using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Limit group activate
    /// </summary>
    [Serializable]
    [DataContract(Name = "card-limit-groups-activate-uri-params", Namespace = "entitlements")]
    public class CardLimitGroupsActivateUriParams
    {
        /// <summary>
        /// Card number
        /// </summary>
        [DataMember(Name = "card-number", EmitDefaultValue = false)]
        public string CardNumber { get; set; }
    }
}
