using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// URI parameters - Access switches get
    /// </summary>
    [Serializable]
    [DataContract(Name = "card-switches-get-uri-params", Namespace = "entitlements")]
    public class CardSwitchesGetUriParams
    {
        /// <summary>
        /// URI parameter - card-number
        /// </summary>
        [DataMember(Name = "card-number", EmitDefaultValue = false)]
        public string CardNumber { get; set; }
    }
}
