using System.Collections.Generic;
using System.Linq;
using BelneTo.Rest.Common.Authorization.Applicability;
using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.Common.Exceptions;
using Newtonsoft.Json;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Reads what the API models carry for the application.
    /// </summary>
    public static class ModelExtension
    {
        /// <summary>
        /// The first authorization method that an "additional-authorization-required" condition of
        /// an activity authorization problem allows, e.g. "sms-otp"; null when the problem asks
        /// for none.
        /// </summary>
        public static string GetActivityAuthorizationType(this ApiResult apiResult)
        {
            var details = (apiResult?.Problem as ActivityAuthorizationResult)?.Applicability?
                .Where(t => t?.ComponentsDetails != null)
                .SelectMany(t => t.ComponentsDetails)
                .OfType<ExpressionApplicabilityComponentDetails>()
                .FirstOrDefault(t => t.Literal == ApplicabilityConstants.PredefinedExpressionApplicabilityComponents.AdditionalAuthorizationRequiredComponentLiteral
                    && t.Status != "applicable"
                    && !string.IsNullOrWhiteSpace(t.AdditionalData));

            if (details == null)
            {
                return null;
            }

            // AdditionalData holds the allowed methods as a JSON list, e.g. ["sms-otp"].
            return JsonConvert.DeserializeObject<List<string>>(details.AdditionalData)?.FirstOrDefault();
        }
    }
}
