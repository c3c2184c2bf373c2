/*
 * Defines the resource shapes an action authorization can target: a single resource with an
 * arbitrary payload, or an aggregation holding a list of single resources. Both extend an abstract
 * base that owns resource kind and id. The fixed Kind string each subtype returns is the
 * discriminator that tells them apart on the wire.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.Common.Authorization.ActionAuthorization
{
    [Serializable]
    [DataContract(Name = "authorization-resource-base", Namespace = "authorization")]
    [KnownType(typeof(AuthorizationResource))]
    [KnownType(typeof(ActionAuthorizationAggregationResource))]
    [XmlInclude(typeof(AuthorizationResource))]
    [XmlInclude(typeof(ActionAuthorizationAggregationResource))]
    public abstract class AuthorizationResourceBase
    {
        /// <summary>
        /// Abstract and get-only, so each subtype fixes its value and input cannot set it.
        /// </summary>
        [Discriminator]
        [DataMember(Name = "kind")]
        public abstract string Kind { get; }

        [DataMember(Name = "resource-kind")]
        public string ResourceKind { get; set; }

        [DataMember(Name = "resource-id")]
        public string ResourceId { get; set; }
    }

    [Serializable]
    [DataContract(Name = "authorization-resource", Namespace = "authorization")]
	public class AuthorizationResource  : AuthorizationResourceBase
	{
        public override string Kind => "authorization-resource";

        [DataMember(Name = "payload")]
		public object Payload { get; set; }
	}

    [Serializable]
    [DataContract(Name = "action-authorization-aggregation-resource", Namespace = "authorization")]
    public class ActionAuthorizationAggregationResource : AuthorizationResourceBase
    {
        public override string Kind => "action-authorization-aggregation-resource";

        /// <summary>
        /// Items are the concrete single-resource type, so an aggregation cannot nest another
        /// aggregation.
        /// </summary>
        [DataMember(Name = "aggregated-resources")]
        public List<AuthorizationResource> AggregatedResources { get; set; }
    }
}
