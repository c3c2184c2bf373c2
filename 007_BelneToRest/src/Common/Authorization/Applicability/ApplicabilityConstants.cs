/*
 * Collects the string codes for applicability rules: where a compared parameter comes from, which
 * comparison operator applies, how its value is typed and whether the outcome is applicable. It
 * also names three request headers that carry authorization data and two components of a
 * predefined expression. All values are const strings, which C# copies into calling code at
 * compile time, so changing one requires rebuilding its callers.
 */
using System;

namespace BelneTo.Rest.Common.Authorization.Applicability
{
    public static class ApplicabilityConstants
    {
        /// <summary>
        /// Three sources for a compared value: the request, its payload or the invocation context.
        /// </summary>
        public static class ParameterType
        {
            public const string RequestParamater = "request-parameter";

            public const string PayloadParamater = "payload-parameter";
            
            public const string InvocationContextParamater = "invocation-context-parameter";

        }

        public static class ComparisonOperator
        {
            
            public const string EqualTo = "equal-to";

            public const string DifferentThan = "different-than";

            public const string LessThan = "less-than";

            public const string LessThenOrEqualTo = "less-than-or-equal-to";

            public const string GraterThan = "greater-than";

            public const string GraterThanOrEqualTo = "greater-than-or-equal-to";

        }

        /// <summary>
        /// These header names use mixed casing, unlike the lowercase hyphenated codes in the other
        /// groups.
        /// </summary>
        public static class HeaderParametersIdentifiers
        {
            public const string AuthorizationOtp = "Authorization-Otp";

            public const string AuthorizationTokenId = "Authorization-TokenId";

            public const string AuthorizationTokenCode = "Authorization-TokenCode";
        }

        public static class PredefinedExpressionApplicabilityComponents
        {
            public const string AdditionalAuthorizationRequiredComponentLiteral = "additional-authorization-required";

            public const string AdditionalAuthorizationRequiredComponentExpressionType = "allowed-authorization-methods";
        }

        /// <summary>
        /// Five value-type codes: four explicit kinds and AutoDetect.
        /// </summary>
        public static class ParamaterValueType
        {
            public const string String = "string";

            public const string Number = "number";

            public const string DateTime = "date-time";

            public const string TimeOfDay = "time-of-day";

            public const string AutoDetect = "auto-detect";
        }

        /// <summary>
        /// Two outcomes only. NonApplicable has the same text as the signatory-combination status
        /// of that name in ActionAuthorizationConstants.
        /// </summary>
        public static class ApplicabilityStatus
        {
            public const string Applicable = "applicable";

            public const string NonApplicable = "non-applicable";
        }
    }
}
