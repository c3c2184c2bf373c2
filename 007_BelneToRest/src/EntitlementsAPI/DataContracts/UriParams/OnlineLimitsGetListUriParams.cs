using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// URI params - Limits get list
    /// </summary>
    [Serializable]
    [DataContract(Name = "online-limits-get-list-uri-params", Namespace = "entitlements")]
    public class OnlineLimitsGetListUriParams
    {
        /// <summary>
        /// Specifies that only limits that can be set online (by customer-number) should be obtained.
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
    }
}
