using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// Uri Params - Limit setup
    /// </summary>
    [Serializable]
    [DataContract(Name = "online-limits-set-uri-params", Namespace = "entitlements")]
    public class OnlineLimitsSetUriParams
    {
        /// <summary>
        /// Identifies the customer on which the limit is to be applied
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
    }
}
