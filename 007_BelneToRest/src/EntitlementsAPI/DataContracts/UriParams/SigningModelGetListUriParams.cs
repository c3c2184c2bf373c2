using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Signing Model Get List
    /// </summary>
    [Serializable]
    [DataContract(Name = "signing-model-get-list-uri-params", Namespace = "entitlements")]
    public class SigningModelGetListUriParams
    {
        /// <summary>
        /// Kind of resource for which the signing model is requested.
        /// </summary>
        [DataMember(Name = "resource-kind")]
        public string ResourceKind { get; set; }

        /// <summary>
        /// Kind of activity for which the signing model is requested.
        /// </summary>
        [DataMember(Name = "activity-specification-kind")]
        public string ActivitySpecificationKind { get; set; }

        /// <summary>
        /// Identifier of activity for which the signing model is requested.
        /// </summary>
        [DataMember(Name = "activity-specification-id")]
        public string ActivitySpecificationId { get; set; }
    }
}
