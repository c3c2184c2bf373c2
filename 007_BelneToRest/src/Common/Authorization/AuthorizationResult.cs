/*
 * Abstract base for serialized authorization outcomes. It extends Problem, so an outcome can be
 * returned wherever a Problem is expected. Subtypes are told apart by the abstract Kind
 * discriminator, and the known-type list registers the activity result together with the
 * additional-status detail types.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.Authorization.ActionAuthorization;
using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.Common.Problems;

namespace BelneTo.Rest.Common.Authorization
{
    [Serializable]
    [DataContract(Name = "authorization-result", Namespace = "authorization")]
    [KnownType(typeof (ActivityAuthorizationResult))]
    [KnownType(typeof(AdditionalAuthorizationStatusDetailsBase))]
    [KnownType(typeof(AdditionalAuthorizationStatusDetails))]
    [KnownType(typeof(AggregationAdditionalAuthorizationStatusDetails))]
    [XmlInclude(typeof (ActivityAuthorizationResult))]
    [XmlInclude(typeof(AdditionalAuthorizationStatusDetailsBase))]
    [XmlInclude(typeof(AdditionalAuthorizationStatusDetails))]
    [XmlInclude(typeof(AggregationAdditionalAuthorizationStatusDetails))]
    public abstract class AuthorizationResult : Problem
    {
        [Discriminator]
        [DataMember(Name = "kind")]
        public abstract string Kind { get; }

        /// <summary>
        /// PermissionsExtensions.GetAuthorizationResult sets this to "authorized" or
        /// "unauthorized", and sets StatusReason to empty or "conditions-are-not-met".
        /// </summary>
        [DataMember(Name = "status")]
        public string Status { get; set; }

        [DataMember(Name = "status-reason")]
        public string StatusReason { get; set; }
    }
}
