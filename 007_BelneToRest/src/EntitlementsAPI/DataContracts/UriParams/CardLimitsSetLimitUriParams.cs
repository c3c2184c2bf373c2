using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// Uri Params - Limit setup
    /// </summary>
    [Serializable]
    [DataContract(Name = "card-limits-set-limit-uri-params", Namespace = "entitlements")]
    public class CardLimitsSetLimitUriParams
    {
        /// <summary>
        /// Identifies the card on which the limit is to be applied
        /// </summary>
        [DataMember(Name = "card-number", EmitDefaultValue = false)]
        public string CardNumber { get; set; }
    }
}
