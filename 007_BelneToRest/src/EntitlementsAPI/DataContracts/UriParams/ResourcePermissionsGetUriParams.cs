using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// URI parameters for reading one resource permission. ResourceId and ResourceKind are Required
    /// with empty strings disallowed, so validation fails unless both hold non-whitespace text.
    /// </summary>
    [Serializable]
    [DataContract(Name = "resource-permissions-get-uri-params", Namespace = "entitlements")]
    public class ResourcePermissionsGetUriParams
    {
        /// <summary>
        /// Qualification of the resource under which the entitlements can
        /// be found.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [DataMember(Name = "resource-id")]
        public string ResourceId { get; set; }

        /// <summary>
        /// Qualification of the resource under which the entitlements can
        /// be found.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [DataMember(Name = "resource-kind")]
        public string ResourceKind { get; set; }
    }
}
