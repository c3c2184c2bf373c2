using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// URI params - Limits get policy
    /// </summary>
    [Serializable]
    [DataContract(Name = "limits-get-policy-uri-params", Namespace = "entitlements")]
    public class LimitsGetPolicyUriParams
    {
    }
}
