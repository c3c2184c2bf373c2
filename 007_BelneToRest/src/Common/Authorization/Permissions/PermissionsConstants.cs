/*
 * Defines the string codes for permissions: seven resource permission types, three activity
 * permission types, two authorization outcomes and two reasons an operation is refused.
 */
namespace BelneTo.Rest.Common.Authorization.Permissions
{
    public static class PermissionsConstants
    {
        public static class ResourcePermissionType
        {
            /// <summary>
            /// Authorize appears with the same text in both the resource and the activity group, so
            /// the string alone does not say which kind of permission it is.
            /// </summary>
            public const string Add = "add";
            public const string Read = "read";
            public const string Modify = "modify";
            public const string Delete = "delete";
            public const string ReadSensitive = "read-sensitive";
            public const string Share = "share";
            public const string Authorize = "authorize";

        }

        public static class ActivityPermissionType
        {
            public const string Execute = "execute";

            public const string Authorize = "authorize";

            public const string Compensate = "compensate";
            
        }

        public static class AuthorizationStatus
        {
            /// <summary>
            /// Same text as SigningStatusDetailsStatuses.Authorized in
            /// ActionAuthorizationConstants.
            /// </summary>
            public const string Authorized = "authorized";

            public const string Unauthorized = "unauthorized";            
        }

        public static class AuthorizationStatusReasons 
        {
            public const string OperationNotPermitted = "operation-not-permitted";

            public const string ConditionsAreNotMet = "conditions-are-not-met";           
        }
    }
}
