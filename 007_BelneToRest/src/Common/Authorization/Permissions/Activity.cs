/*
 * Serializable pair of activity specification id and kind that names one activity.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Authorization.Permissions
{
	[Serializable]
	[DataContract(Name = "activity", Namespace = "authorization")]
	public class Activity
	{
		[DataMember(Name = "activity-specification-id")]
		public string ActivitySpecificationId { get; set; }

		[DataMember(Name = "activity-specification-kind")]
		public string ActivitySpecificationKind { get; set; }
	}
}
