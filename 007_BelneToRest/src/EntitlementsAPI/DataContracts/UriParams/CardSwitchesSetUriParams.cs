using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// URI parameters - Access switches set
    /// </summary>
    [Serializable]
    [DataContract(Name = "card-switches-set-uri-params", Namespace = "entitlements")]
    public class CardSwitchesSetUriParams
    {
        /// <summary>
        /// URI parameter - card-number
        /// </summary>
        [DataMember(Name = "card-number", EmitDefaultValue = false)]
        public string CardNumber { get; set; }
    }
}
