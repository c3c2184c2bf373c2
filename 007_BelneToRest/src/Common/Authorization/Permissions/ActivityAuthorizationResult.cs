/*
 * Activity result that adds the activity specification and the evaluated applicability details to
 * the common status and reason fields. PermissionsExtensions builds it from an ActivityPermission.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Authorization.Applicability;

namespace BelneTo.Rest.Common.Authorization.Permissions
{
	[Serializable]
	[DataContract(Name = "activity-authorization-result", Namespace = "authorization")]
	public class ActivityAuthorizationResult : AuthorizationResult
	{
		public override string Kind => "activity-authorization-result";

		[DataMember(Name = "activity-specification-id")]
		public string ActivitySpecificationId { get; set; }

		[DataMember(Name = "activity-specification-kind")]
		public string ActivitySpecificationKind { get; set; }

		/// <summary>
		/// GetAuthorizationResult leaves this as an empty list, not null, when the permission is
		/// unconditional.
		/// </summary>
		[DataMember(Name = "applicability")]
		public List<ApplicabilityDetails> Applicability { get; set; }
	}
}
