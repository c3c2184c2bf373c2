/*
 * Identifies an action authorization log item by activity specification and resource, and
 * AuthorizationContainer pairs an activity specification with a resource alone. Both hold an
 * AuthorizationResourceBase, so the serializer picks the concrete subtype through that base's
 * known types and its "kind" discriminator.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Authorization.ActionAuthorization
{
    [Serializable]
    [DataContract(Name = "action-authorization-log-item-identifier", Namespace = "authorization")]
    public class ActionAuthorizationLogItemIdentifier
    {
        [DataMember(Name = "activity-specification-kind")]
        public string ActivitySpecificationKind { get; set; }

        [DataMember(Name = "activity-specification-id")]
        public string ActivitySpecificationId { get; set; }

        [DataMember(Name = "resource-kind")]
        public string ResourceKind { get; set; }

        [DataMember(Name = "resource-id")]
        public string ResourceId { get; set; }

        /// <summary>
        /// Typed as the abstract base, so this can hold either a single AuthorizationResource or an
        /// aggregation of them.
        /// </summary>
        [DataMember(Name = "authorization-resource")]
        public AuthorizationResourceBase AuthorizationResource { get; set; }
    }

	/// <summary>
	/// Same shape as the log identifier without the resource kind and id, which are left to the
	/// contained resource.
	/// </summary>
	[Serializable]
	[DataContract(Name = "authorization-container", Namespace = "authorization")]
	public class AuthorizationContainer
	{
		[DataMember(Name = "activity-specification-kind")]
		public string ActivitySpecificationKind { get; set; }

		[DataMember(Name = "activity-specification-id")]
		public string ActivitySpecificationId { get; set; }

		[DataMember(Name = "authorization-resource")]
		public AuthorizationResourceBase AuthorizationResource { get; set; }
	}
}
