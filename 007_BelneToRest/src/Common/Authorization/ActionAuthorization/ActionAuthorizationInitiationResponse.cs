/*
 * Data contract for the reply to starting an action authorization: a payload digest and a status,
 * plus the activity specification and resource they concern. Every member is a plain string.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Authorization.ActionAuthorization
{
	/// <summary>
	/// Wire names come from the contract and member names given here, not from the C# names.
	/// </summary>
	[Serializable]
	[DataContract(Name = "action-authorization-initiation-response", Namespace = "authorization")]
	public class ActionAuthorizationInitiationResponse
	{
        [DataMember(Name = "payload-digest")]
        public string PayloadDigest { get; set; }

        [DataMember(Name = "authorization-status")]
		public string AuthorizationStatus { get; set; }

		[DataMember(Name = "activity-specification-kind")]
		public string ActivitySpecificationKind { get; set; }

		[DataMember(Name = "activity-specification-id")]
		public string ActivitySpecificationId { get; set; }

		[DataMember(Name = "resource-id")]
		public string ResourceId { get; set; }

		[DataMember(Name = "resource-kind")]
		public string ResourceKind { get; set; }
	}
}
