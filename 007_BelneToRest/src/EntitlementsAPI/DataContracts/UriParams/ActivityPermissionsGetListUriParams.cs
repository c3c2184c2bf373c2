using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Activity Permissions Get List
    /// </summary>
    [Serializable]
    [DataContract(Name = "activity-permissions-get-list-uri-params", Namespace = "entitlements")]
    public class ActivityPermissionsGetListUriParams
    {
        /// <summary>
        /// List of activity kinds requested. If empty, named activities of all kinds are considered.
        /// </summary>
        [DataMember(Name = "permissions-type")]
        public List<string> PermissionTypes { get; set; }

        /// <summary>
        /// Conditionality filters indicated entitlements by their conditionality.
        /// </summary>
        [DataMember(Name = "conditionality")]
        public List<string> Conditionality { get; set; }
    }
}
