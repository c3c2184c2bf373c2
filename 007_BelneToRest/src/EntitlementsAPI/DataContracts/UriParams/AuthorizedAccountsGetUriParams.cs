using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Authorized accounts get
    /// </summary>
    [Serializable]
    [DataContract(Name = "authorized-accounts-get-uri-params", Namespace = "entitlements")]
    public class AuthorizedAccountsGetUriParams
    {
        /// <summary>
        /// Service code for which the authorized accounts should be obtained.
        /// </summary>
        [DataMember(Name = "service-code", EmitDefaultValue = false)]
        public string ServiceCode { get; set; }
    }
}
