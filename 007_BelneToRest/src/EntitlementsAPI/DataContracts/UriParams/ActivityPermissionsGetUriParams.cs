using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// URI parameters for reading one activity permission. Both members carry Required with
    /// AllowEmptyStrings false, so data-annotation validation rejects a null, empty or
    /// whitespace-only id or kind.
    /// </summary>
    [Serializable]
    [DataContract(Name = "activity-permissions-get-uri-params", Namespace = "entitlements")]
    public class ActivityPermissionsGetUriParams
    {
        /// <summary>
        /// Qualification of the agreement entitlement for the specific activity.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [DataMember(Name = "activity-specification-id")]
        public string ActivitySpecificationId { get; set; }

        /// <summary>
        /// Qualification of the agreement entitlement for the specific activity.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [DataMember(Name = "activity-specification-kind")]
        public string ActivitySpecificationKind { get; set; }
    }
}
