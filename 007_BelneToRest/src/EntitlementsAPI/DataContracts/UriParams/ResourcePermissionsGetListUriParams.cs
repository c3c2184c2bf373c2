using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Resource Permissions Get List
    /// </summary>
    [Serializable]
    [DataContract(Name = "resource-permissions-get-list-uri-params", Namespace = "entitlements")]
    public class ResourcePermissionsGetListUriParams
    {
        /// <summary>
        /// List of resource kinds requested. If empty, named resources of all kinds are considered.
        /// </summary>
        [DataMember(Name = "permission-types")]
        public List<string> PermissionTypes { get; set; }

        /// <summary>
        /// Conditionality filters indicated entitlements by their conditionality.
        /// </summary>
        [DataMember(Name = "conditionality")]
        public List<string> Conditionality { get; set; }
    }
}
