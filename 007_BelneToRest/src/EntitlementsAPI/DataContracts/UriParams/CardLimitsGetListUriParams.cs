using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// URI params - Limits get list
    /// </summary>
    [Serializable]
    [DataContract(Name = "card-limits-get-list-uri-params", Namespace = "entitlements")]
    public class CardLimitsGetListUriParams
    {
        /// <summary>
        /// Specifies that only limits that can be set on card (identified by card-number) should be obtained.
        /// </summary>
        [DataMember(Name = "card-number", EmitDefaultValue = false)]
        public string CardNumber { get; set; }
    }
}
