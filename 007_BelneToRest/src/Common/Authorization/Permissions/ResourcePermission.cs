/*
 * Same shape as ActivityPermission, but targets a resource by kind and id, with the same optional
 * applicability conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Authorization.Applicability;

namespace BelneTo.Rest.Common.Authorization.Permissions
{
	[Serializable]
	[DataContract(Name = "resource-permission", Namespace = "authorization")]
	public class ResourcePermission
	{
		[DataMember(Name = "resource-id")]
		public string ResourceId { get; set; }

		[DataMember(Name = "resource-kind")]
		public string ResourceKind { get; set; }

		[DataMember(Name = "permission-type")]
		public string PermissionType { get; set; }

		/// <summary>
		/// Derived and not settable: true only when Applicability holds at least one condition.
		/// </summary>
		[DataMember(Name = "is-conditional")]
		public bool IsConditional => Applicability != null && Applicability.Any();

		[DataMember(Name = "applicability")]
		public List<ApplicabilityCondition> Applicability { get; set; }
	}
}
