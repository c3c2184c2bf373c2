/*
 * Models the conditions that make a permission apply and the per-component outcome of evaluating
 * them. An ApplicabilityCondition has an optional priority and a list of components, each either a
 * comparison against a value or an expression. ApplicabilityDetails reports an overall status with
 * one details entry per evaluated component. Each abstract base lists its subtypes as known types
 * for both data-contract and XML serialization, and each subtype's Kind string is its
 * discriminator. Renaming a Kind or dropping a known type therefore changes what deserializes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.Common.Authorization.Applicability
{
	/// <summary>
	/// The wire name is "comparison-component-details" even though the expression subtype also
	/// derives from it, so the name does not tell which subtype a payload holds.
	/// </summary>
	[DataContract(Name = "comparison-component-details", Namespace = "authorization")]
	[KnownType(typeof(ComparisonApplicabilityComponentDetails))]
	[KnownType(typeof(ExpressionApplicabilityComponentDetails))]
	[XmlInclude(typeof(ComparisonApplicabilityComponentDetails))]
	[XmlInclude(typeof(ExpressionApplicabilityComponentDetails))]
	public abstract class ApplicabilityComponentDetails
	{
		[Discriminator]
		[DataMember(Name = "kind")]
		public abstract string Kind { get; }

		[DataMember(Name = "literal")]
		public string Literal { get; set; }

		[DataMember(Name = "parameter-identifier")]
		public string ParameterIdentifier { get; set; }

		/// <summary>
		/// The property is spelled ParamaterType but is serialized as "parameter-type", so renaming
		/// the property alone leaves payloads unchanged.
		/// </summary>
		[DataMember(Name = "parameter-type")]
		public string ParamaterType { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        [DataMember(Name = "status")]
		public string Status { get; set; }

        [DataMember(Name = "status-reason")]
        public string StatusReason { get; set; }
	}

    [Serializable]
    [DataContract(Name = "comparison-applicability-component-details", Namespace = "authorization")]
    public class ComparisonApplicabilityComponentDetails : ApplicabilityComponentDetails
    {
        public override string Kind => "comparison-applicability-component-details";
    }

    [Serializable]
    [DataContract(Name = "expression-applicability-component-details", Namespace = "authorization")]
	public class ExpressionApplicabilityComponentDetails : ApplicabilityComponentDetails
	{
		public override string Kind => "expression-applicability-component-details";

        [DataMember(Name = "additional-data")]
        public string AdditionalData { get; set; }
    }

    [Serializable]
    [DataContract(Name = "applicability-condition", Namespace = "authorization")]
    public class ApplicabilityCondition
    {
        /// <summary>
        /// Nullable, so a condition may leave its priority unset.
        /// </summary>
        [DataMember(Name = "priority")]
        public int? Priority { get; set; }

        [DataMember(Name = "components")]
        public List<ApplicabilityConditionComponent> Components { get; set; }
    }

    /// <summary>
    /// The contract name keeps its misspelling, and changing it would break existing payloads. The
    /// known types list includes the comparison and expression subtypes, which affects which
    /// subtypes deserialize through this base.
    /// </summary>
    [Serializable]
    [DataContract(Name = "applicability-contition-component", Namespace = "authorization")]
    [KnownType(typeof(ComparisonApplicabilityConditionComponent))]
    [KnownType(typeof(ExpressionApplicabilityConditionComponent))]
    [XmlInclude(typeof(ComparisonApplicabilityConditionComponent))]
    [XmlInclude(typeof(ExpressionApplicabilityConditionComponent))]
    public abstract class ApplicabilityConditionComponent
    {
        /// <summary>
        /// The subtype is chosen by this value, not by the contract name.
        /// </summary>
        [Discriminator]
        [DataMember(Name = "kind")]
        public abstract string Kind { get; }

        [DataMember(Name = "literal")]
        public string Literal { get; set; }
        
        [DataMember(Name = "priority")]
        public int? Priority { get; set; }

        [DataMember(Name = "parameter")]
        public string Parameter { get; set; }

        [DataMember(Name = "parameter-type")]
        public string ParamaterType { get; set; }

        [DataMember(Name = "parameter-value-type")]
        public string ParamaterValueType { get; set; }

        /// <summary>
        /// Non-nullable, unlike Priority, so it cannot be left unset and defaults to false.
        /// </summary>
        [DataMember(Name = "default")]
        public bool Default { get; set; }

        [DataMember(Name = "is-negated")]
        public bool IsNegated { get; set; }
    }

    [Serializable]
    [DataContract(Name = "comparison-applicability-contition-component", Namespace = "authorization")]
    public class ComparisonApplicabilityConditionComponent : ApplicabilityConditionComponent
    {
        /// <summary>
        /// Keeps the same "contition" spelling as its contract name, and payloads must use it
        /// exactly to resolve to this subtype.
        /// </summary>
        public override string Kind => "comparison-applicability-contition-component";

        [DataMember(Name = "comparison-operator")]
        public string ComparisonOperator { get; set; }

        [DataMember(Name = "comparison-value")]
        public string ComparisonValue { get; set; }
    }

    [Serializable]
    [DataContract(Name = "expression-applicability-condition-component", Namespace = "authorization")]
	public class ExpressionApplicabilityConditionComponent : ApplicabilityConditionComponent
	{
		/// <summary>
		/// Unlike the comparison subtype, this Kind is spelled "condition", so the two
		/// discriminators do not follow one pattern.
		/// </summary>
		public override string Kind => "expression-applicability-condition-component";

		[DataMember(Name = "expression-type")]
		public string ExpressionType { get; set; }

		[DataMember(Name = "expression")]
		public string Expression { get; set; }

    }

    [Serializable]
    [DataContract(Name = "applicability-details", Namespace = "authorization")]
    public class ApplicabilityDetails
    {
        /// <summary>
        /// PermissionsExtensions counts an entry as satisfied only when this equals "applicable",
        /// compared case-sensitively.
        /// </summary>
        [DataMember(Name = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Entries are typed as the abstract base, so each may be a comparison or an expression
        /// subtype.
        /// </summary>
        [DataMember(Name = "components-details")]
        public List<ApplicabilityComponentDetails> ComponentsDetails { get; set; }
    }
}
