/*
 * Second result model, in which an activity result lists per-condition results. Each condition
 * result breaks down into per-component results, either parametrized or about additional
 * authorization methods. This AuthorizationResult and ActivityAuthorizationResult share contract
 * names with the same-named types in the Authorization and Permissions namespaces, but they are
 * separate classes using authorization-status fields. Code must therefore import the intended
 * namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.Common.Authorization.Results
{
	/// <summary>
	/// Derives from this namespace's AuthorizationResult, not the parent namespace's, so it carries
	/// condition results instead of applicability details.
	/// </summary>
	[DataContract(Name = "activity-authorization-result", Namespace = "authorization")]
	public class ActivityAuthorizationResult : AuthorizationResult
	{
		public override string Kind => "activity-authorization-result";

		[DataMember(Name = "activity-specification-id")]
		public string ActivitySpecificationId { get; set; }

		[DataMember(Name = "activity-specification-kind")]
		public string ActivitySpecificationKind { get; set; }
	}

	/// <summary>
	/// The subtype is chosen by Kind, and the known-type list allows only the two result subtypes
	/// below.
	/// </summary>
	[Serializable]
	[DataContract(Name = "authorization-condition-component-result", Namespace = "authorization")]
	[KnownType(typeof(ParametrizedConditionComponentResult))]
	[KnownType(typeof(AdditionalAuthorizationMethodConditionComponentResult))]
	[XmlInclude(typeof(ParametrizedConditionComponentResult))]
	[XmlInclude(typeof(AdditionalAuthorizationMethodConditionComponentResult))]
	public abstract class AuthorizationConditionComponentResult
	{
		[Discriminator]
		[DataMember (Name = "kind")]
		public abstract string Kind { get; }

		[DataMember(Name = "literal")]
		public string Literal { get; set; }

		[DataMember(Name = "message")]
		public string Message { get; set; }

		[DataMember(Name = "authorization-status")]
		public string AuthorizationStatus { get; set; }

		[DataMember(Name = "status-reason")]
		public string StatusReason { get; set; }
	}

	[Serializable]
	[DataContract(Name = "parametrized-condition-component-result", Namespace = "authorization")]
	public class ParametrizedConditionComponentResult : AuthorizationConditionComponentResult
	{
		public override string Kind => "parametrized-condition-component-result";

		[DataMember(Name = "parameter-identifier")]
		public string ParameterIdentifier { get; set; }

		[DataMember(Name = "parameter-type")]
		public string ParamaterType { get; set; }
	}

	[Serializable]
	[DataContract(Name = "additional-authorization-method-condition-component-result", Namespace = "authorization")]
	public class AdditionalAuthorizationMethodConditionComponentResult : AuthorizationConditionComponentResult
	{
		public override string Kind => "additional-authorization-method-condition-component-result";

		/// <summary>
		/// EmitDefaultValue false omits the member when the list is null, so readers must handle
		/// its absence.
		/// </summary>
		[DataMember(Name = "allowed-authorization-methods", EmitDefaultValue = false)]
		public List<string> AllowedAuthorizationMethods { get; set; }
	}

	[DataContract(Name = "authorization-condition-result", Namespace = "authorization")]
	public class AuthorizationConditionResult
	{
		[DataMember(Name = "authorization-status")]
		public string AuthorizationStatus { get; set; }

		/// <summary>
		/// Items are typed as the abstract base, so one condition may mix parametrized and
		/// authorization-method results.
		/// </summary>
		[DataMember(Name = "components-results")]
		public List<AuthorizationConditionComponentResult> AuthorizationConditionComponentsResult { get; set; }
	}

	/// <summary>
	/// Its known-type list names only this namespace's ActivityAuthorizationResult.
	/// </summary>
	[DataContract(Name = "authorization-result", Namespace = "authorization")]
	[KnownType (typeof (ActivityAuthorizationResult))]
	[XmlInclude(typeof(ActivityAuthorizationResult))]
	public abstract class AuthorizationResult : BelneTo.Rest.Common.Problems.Problem
	{
		[Discriminator]
		[DataMember(Name = "kind")]
		public abstract string Kind { get; }

		/// <summary>
		/// Named authorization-status, unlike the "status" member of the parent namespace's base.
		/// </summary>
		[DataMember(Name = "authorization-status")]
		public string AuthorizationStatus { get; set; }

		[DataMember(Name = "authorization-status-reason")]
		public string AuthorizationStatusReason { get; set; }

		[DataMember(Name = "authorization-conditions-results")]
		public List<AuthorizationConditionResult> AuthorizationConditionsResults { get; set; }
	}
}
