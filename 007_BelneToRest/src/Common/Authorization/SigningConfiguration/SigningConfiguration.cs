/*
 * Describes which signatories must sign an activity on a resource kind. A SigningModel has a
 * priority and applicability conditions plus a list of signatory combinations. Each combination
 * may carry its own conditions, which PermissionsExtensions.EvaluateApplicability evaluates. It
 * also names, for each signatory group, the allowed signing methods and how many signatories are
 * required.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Authorization.Applicability;

namespace BelneTo.Rest.Common.Authorization.SigningConfiguration
{
    [Serializable]
    [DataContract(Name = "applicable-signatories-combination", Namespace = "authorization")]
    public class ApplicableSignatoriesCombination
    {
        [DataMember(Name = "signatories-per-signatory-groups")]
        public List<SignatoriesPerSignatoryGroup> SignatoriesPerSignatoryGroups { get; set; }

        /// <summary>
        /// Derived and not settable: true only when Applicability holds at least one condition.
        /// </summary>
        [DataMember(Name = "is-conditional")]
        public bool IsConditional => Applicability != null && Applicability.Any();

        /// <summary>
        /// Omitted from output when null.
        /// </summary>
        [DataMember(Name = "applicability", EmitDefaultValue = false)]
        public List<ApplicabilityCondition> Applicability { get; set; }
    }

    [Serializable]
    [DataContract(Name = "signatories-per-signatory-group", Namespace = "authorization")]
    public class SignatoriesPerSignatoryGroup
    {
        [DataMember(Name = "signatory-group-id")]
        public string SignatoryGroupId { get; set; }

        [DataMember(Name = "allowed-signing-methods")]
        public List<string> AllowedSigningMethods { get; set; }

        /// <summary>
        /// Plain int, so an absent value defaults to 0.
        /// </summary>
        [DataMember(Name = "required-number-of-signatories")]
        public int RequiredNumberOfSignatories { get; set; }
    }

    [Serializable]
    [DataContract(Name = "signing-model", Namespace = "authorization")]
    public class SigningModel
    {
        [DataMember(Name = "resource-kind")]
        public string ResourceKind { get; set; }

        [DataMember(Name = "activity-specification-kind")]
        public string ActivitySpecificationKind { get; set; }

        [DataMember(Name = "activity-specification-id")]
        public string ActivitySpecificationId { get; set; }

        /// <summary>
        /// Non-nullable here, unlike ApplicabilityCondition.Priority.
        /// </summary>
        [DataMember(Name = "priority")]
        public int Priority { get; set; }

        [DataMember(Name = "applicability")]
        public List<ApplicabilityCondition> Applicability { get; set; }

        [DataMember(Name = "applicable-signatories-combination")]
        public List<ApplicableSignatoriesCombination> ApplicableSignatoriesCombinations { get; set; }
    }
}
