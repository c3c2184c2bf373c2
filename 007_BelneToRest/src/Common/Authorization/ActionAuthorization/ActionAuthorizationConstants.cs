/*
 * Holds the lowercase, hyphenated string codes for action authorization: signing statuses,
 * signatory-combination statuses and reasons an authorization failed. Code that compares against
 * them must match these exact strings.
 */
namespace BelneTo.Rest.Common.Authorization.ActionAuthorization
{
    public static class ActionAuthorizationConstants
    {
        public static class SigningStatusDetailsStatuses
        {
            public const string Authorized = "authorized";

            public const string PendingAuthorization = "pending-authorization";

            public const string AuthorizationNotPossible = "authorization-not-possible";
        }

        public static class SignatoriesCombinationSigningStatusDetailsStatuses
        {
            public const string NonApplicable = "non-applicable";

            public const string AdditionalSignituresRequired = "additional-signitures-required";

            public const string Fulfilled = "fulfilled";
        }

        public static class AuthorizationFaliureReasonCodes
        {
            /// <summary>
            /// Has the same text as SigningStatusDetailsStatuses.AuthorizationNotPossible, so
            /// comparing the string alone cannot tell which group a value came from.
            /// </summary>
            public const string AuthorizationNotPossible = "authorization-not-possible";

            public const string NotAuthorizableByCurrentUser = "not-authorizable-by-current-user";

            public const string AdditionalAuthorizationDataNotProvided = "additional-authorization-data-not-provided";
        }
    }
}
