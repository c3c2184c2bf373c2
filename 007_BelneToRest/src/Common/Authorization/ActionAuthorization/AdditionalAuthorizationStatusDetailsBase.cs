/*
 * Data contracts for action authorization status and commands. An abstract base extends
 * AuthorizationResult with payload, activity and resource identifiers plus facts about who may
 * authorize. Two concrete subclasses add either per-combination signing status or per-resource
 * aggregated details, and signing status nests from combination down to signatory group. Separate
 * command classes carry authorization containers, and for initiation they also carry the responses
 * gathered from additional authorization methods. No member here sets EmitDefaultValue, so nulls
 * and zero values are written out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.Common.Authorization.ActionAuthorization
{
	/// <summary>
	/// KnownType serves DataContractSerializer and XmlInclude serves XmlSerializer. A subclass not
	/// listed in both pairs is not known to that serializer when it is reached through the base
	/// type.
	/// </summary>
	[Serializable]
	[DataContract(Name = "additional-authorization-status-details-base", Namespace = "authorization")]
	[KnownType(typeof(AdditionalAuthorizationStatusDetails))]
	[XmlInclude(typeof(AdditionalAuthorizationStatusDetails))]
	[KnownType(typeof(AggregationAdditionalAuthorizationStatusDetails))]
	[XmlInclude(typeof(AggregationAdditionalAuthorizationStatusDetails))]
	public abstract class AdditionalAuthorizationStatusDetailsBase : AuthorizationResult
	{
		[DataMember(Name = "payload-digest")]
		public string PayloadDigest { get; set; }
		[DataMember(Name = "activity-specification-kind")]
		public string ActivitySpecificationKind { get; set; }
		[DataMember(Name = "activity-specification-id")]
		public string ActivitySpecificationId { get; set; }
		[DataMember(Name = "resource-kind")]
		public string ResourceKind { get; set; }
		[DataMember(Name = "resource-id")]
		public string ResourceId { get; set; }

		/// <summary>
		/// This is a plain bool, so false is written explicitly rather than omitted.
		/// </summary>
		[DataMember(Name = "is-authorizable-by-current-user")] //NOTE: This is an answer to a question "can the current user authorize?"
		public bool IsAuthorizableByCurrentUser { get; set; }

		[DataMember(Name = "allowed-authorization-methods")]
		public List<string> AllowedAuthorizationMethods { get; set; }
		[DataMember(Name = "last-authorization-timestamp")]
		public DateTime? LastAuthorizationTimestamp { get; set; }
	}

	[Serializable]
	[DataContract(Name = "additional-authorization-status-details", Namespace = "authorization")]
	public class AdditionalAuthorizationStatusDetails : AdditionalAuthorizationStatusDetailsBase
	{
		/// <summary>
		/// Fixed per subclass and equal to its DataContract name, so the Kind value tells which
		/// concrete details type was produced.
		/// </summary>
		public override string Kind { get => "additional-authorization-status-details"; }

		[DataMember(Name = "signatories-combination-signing-status-details")]
		public List<SignatoriesCombinationSigningStatusDetails> SignatoriesCombinationSigningStatusDetails { get; set; }
	}

	[Serializable]
	[DataContract(Name = "aggregation-additional-authorization-status-details", Namespace = "authorization")]
	public class AggregationAdditionalAuthorizationStatusDetails : AdditionalAuthorizationStatusDetailsBase
	{
		public override string Kind { get => "aggregation-additional-authorization-status-details"; }

		[DataMember(Name = "aggregated-resources-authorization-details")]
		public List<AggregatedResourceAdditionalAuthorizationDetails> AggregatedResourcesAuthorizationDetails { get; set; }
	}

	/// <summary>
	/// Per-resource entry of the aggregation variant, pairing a resource's kind, id and status with
	/// its own signing-combination details.
	/// </summary>
	[Serializable]
	[DataContract(Name = "aggregated-resource-additional-authorization-details", Namespace = "authorization")]
	public class AggregatedResourceAdditionalAuthorizationDetails
	{
		[DataMember(Name = "resource-kind")]
		public string ResourceKind { get; set; }
		[DataMember(Name = "resource-id")]
		public string ResourceId { get; set; }
		[DataMember(Name = "status")]
		public string Status { get; set; }
		[DataMember(Name = "signatories-combination-signing-status-details")]
		public List<SignatoriesCombinationSigningStatusDetails> SignatoriesCombinationSigningStatusDetails { get; set; }
	}

	[Serializable]
	[DataContract(Name = "evaluate-actions-authorizations-status-details-command", Namespace = "authorization")]
	public class EvaluateActionsAuthorizationsStatusDetailsCommand
	{
		/// <summary>
		/// Evaluate takes only containers, while InitiateActionsAuthorizationsCommand takes the
		/// same containers plus a request id and responses.
		/// </summary>
		[DataMember(Name = "authorization-containers")]
		public List<AuthorizationContainer> AuthorizationContainers { get; set; }
	}

	[Serializable]
	[DataContract(Name = "initiate-actions-authorizations-command", Namespace = "authorization")]
	public class InitiateActionsAuthorizationsCommand
	{
		[DataMember(Name = "request-id")]
		public string RequestId { get; set; }
        [DataMember(Name = "authorization-responses")]
        public List<AdditionalAuthorizationResponse> AuthorizationResponses { get; set; }

		#region Session Args
		[DataMember(Name = "authorization-containers")]
		public List<AuthorizationContainer> AuthorizationContainers { get; set; }
		#endregion
	}

	/// <summary>
	/// Shares method, id and code with AdditionalAuthorizationRequest and adds outcome and response
	/// data. The two classes are unrelated types, so a change to one is not reflected in the other.
	/// </summary>
	[Serializable]
	[DataContract(Name = "additional-authorization-response", Namespace = "authorization")]
	public class AdditionalAuthorizationResponse
	{
		[DataMember(Name = "authorization-method")]
		public string AuthorizationMethod { get; set; }
		[DataMember(Name = "authorization-id")]
		public string AuthorizationId { get; set; }
        [DataMember(Name = "authorization-code")]
        public string AuthorizationCode { get; set; }
		[DataMember(Name = "outcome")]
		public string Outcome { get; set; }
		[DataMember(Name = "response-data")]
		public string ResponseData { get; set; }
	}

    [Serializable]
    [DataContract(Name = "additional-authorization-request", Namespace = "authorization")]
    public class AdditionalAuthorizationRequest
    {
		[DataMember(Name = "authorization-method")]
		public string AuthorizationMethod { get; set; }
		[DataMember(Name = "authorization-id")]
		public string AuthorizationId { get; set; }
		[DataMember(Name = "authorization-code")]
		public string AuthorizationCode { get; set; }
	}

	[Serializable]
	[DataContract(Name = "signatories-combination-signing-status-details", Namespace = "authorization")]
	public class SignatoriesCombinationSigningStatusDetails
	{
		[DataMember(Name = "status")]
		public string Status { get; set; }
		/// <summary>
		/// The property name differs from the wire name; the DataMember name is what is read and
		/// written.
		/// </summary>
		[DataMember(Name = "signatories-per-signatory-group-signing-status-details")]
        public List<SignatoriesPerSignatoryGroupSigningStatusDetails> SignatoriesPerSignatoryGroupsSigningStatusesDetails { get; set; }
        [DataMember(Name = "applicability")]
		public List<Applicability.ApplicabilityDetails> Applicability { get; set; }
	}

	[Serializable]
	[DataContract(Name = "signatories-per-signatory-group-signing-status-details", Namespace = "authorization")]
	public class SignatoriesPerSignatoryGroupSigningStatusDetails
	{
		[DataMember(Name = "signatory-group")]
		public string SignatoryGroup { get; set; }

		/// <summary>
		/// An int with default emission, so an unset count is serialized as 0 rather than omitted.
		/// </summary>
		[DataMember(Name = "required-number-of-signatories")]
		public int RequiredNumberOfSignatories { get; set; }
		[DataMember(Name = "allowed-authorization-methods")]
		public List<string> AllowedAuthorizationMethods { get; set; }
	}
}
