/*
 * Grants a permission type for one activity specification, optionally limited by applicability
 * conditions that PermissionsExtensions evaluates against a request payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Authorization.Applicability;

namespace BelneTo.Rest.Common.Authorization.Permissions
{
	[Serializable]
	[DataContract(Name = "activity-permission", Namespace = "authorization")]
	public class ActivityPermission
	{
		[DataMember(Name = "activity-specification-id")]
		public string ActivitySpecificationId { get; set; }

		[DataMember(Name = "activity-specification-kind")]
		public string ActivitySpecificationKind { get; set; }

		[DataMember(Name = "permission-type")]
		public string PermissionType { get; set; }

		/// <summary>
		/// Derived, with no setter, so it is never taken from input: null or empty Applicability
		/// gives false.
		/// </summary>
		[DataMember(Name = "is-conditional")]
		public bool IsConditional => Applicability != null && Applicability.Any();

		[DataMember(Name = "applicability")]
		public List<ApplicabilityCondition> Applicability { get; set; }
	}
}
