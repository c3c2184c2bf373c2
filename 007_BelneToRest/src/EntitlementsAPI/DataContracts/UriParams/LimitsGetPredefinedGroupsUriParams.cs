using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// URI params - Limits get predefined groups
    /// </summary>
    [Serializable]
    [DataContract(Name = "limits-get-predefined-groups-uri-params", Namespace = "entitlements")]
    public class LimitsGetPredefinedGroupsUriParams
    {
        /// <summary>
        /// Optional code of product.
        /// </summary>
        [DataMember(Name = "product-code", EmitDefaultValue = false)]
        public string ProductCode { get; set; }
    }
}
