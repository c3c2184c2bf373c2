/*
 * Turns an ActivityPermission and a request payload into an ActivityAuthorizationResult, and
 * evaluates a signatories combination's conditions. The payload overloads normalize their input
 * into a dictionary for the IDictionary overload, which runs the Evaluate extension only for
 * conditional permissions.
 */
using System.Collections.Generic;
using System.Linq;
using BelneTo.Rest.Common.Authorization.ActionAuthorization;
using BelneTo.Rest.Common.Authorization.Applicability;
using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.Common.Authorization.SigningConfiguration;

namespace BelneTo.Rest.Common.Authorization
{
    public static class PermissionsExtensions
    {
        public static ActivityAuthorizationResult GetAuthorizationResult(this ActivityPermission activityPermission,
            KeyValuePair<string, object> requestPayload, object invocationContext = null,
            List<AdditionalAuthorizationResponse> additionalAuthorizationResponses = null)
        {
            // A single key/value pair becomes a one-entry dictionary under its own key.
            var dict = new Dictionary<string, object>
            {
                {requestPayload.Key, requestPayload.Value}
            };

            return GetAuthorizationResult(activityPermission, (IDictionary<string, object>)dict, invocationContext, additionalAuthorizationResponses);
        }

        public static ActivityAuthorizationResult GetAuthorizationResult(this ActivityPermission activityPermission,
            object requestPayload = null, object invocationContext = null,
            List<AdditionalAuthorizationResponse> additionalAuthorizationResponses = null)
        {
            // Only a concrete Dictionary<string, object> passes through unchanged. Any other
            // object, including null or another IDictionary implementation, is wrapped as the
            // value under the string.Empty key.
            var dict = requestPayload as Dictionary<string, object> ?? (new Dictionary<string, object> {{string.Empty, requestPayload}});

            return GetAuthorizationResult(activityPermission, (IDictionary<string, object>)dict, invocationContext, additionalAuthorizationResponses);
        }

        public static ActivityAuthorizationResult GetAuthorizationResult(this ActivityPermission activityPermission,
            IDictionary<string, object> requestPayload = null, object invocationContext = null,
            List<AdditionalAuthorizationResponse> additionalAuthorizationResponses = null)
        {
            // Starts authorized with an empty applicability list, which is exactly what an
            // unconditional permission returns.
            var result = new ActivityAuthorizationResult
            {
                ActivitySpecificationKind = activityPermission.ActivitySpecificationKind,
                ActivitySpecificationId = activityPermission.ActivitySpecificationId,
                Applicability = new List<ApplicabilityDetails>(),
                Status = "authorized"
            };

            if (!activityPermission.IsConditional)
            {
                return result;
            }

            result.Applicability = activityPermission.Applicability.Evaluate(requestPayload, invocationContext, additionalAuthorizationResponses);

            // Authorized when at least one evaluated condition has status "applicable". Otherwise
            // the result is unauthorized with reason "conditions-are-not-met". An empty details
            // list therefore gives unauthorized.
            result.Status = result.Applicability.Any(a => a.Status == "applicable") ? "authorized" : "unauthorized";
            result.StatusReason = result.Applicability.Any(a => a.Status == "applicable")
                ? string.Empty
                : "conditions-are-not-met";

            return result;
        }

        public static List<ApplicabilityDetails> EvaluateApplicability(
            this ApplicableSignatoriesCombination applicableSignatoriesCombination, 
            object requestPayload = null, object invocationContext = null)
        {
            var dict = requestPayload as Dictionary<string, object> ?? (new Dictionary<string, object> {{string.Empty, requestPayload}});

            // Unlike GetAuthorizationResult, this skips the IsConditional check and passes no
            // additional authorization responses.
            return applicableSignatoriesCombination.Applicability.Evaluate(dict, invocationContext, null);
        }
    }
}
