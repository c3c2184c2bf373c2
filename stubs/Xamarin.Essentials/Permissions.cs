// Stand-in for the Xamarin.Essentials package (device APIs not implemented on net10.0): permission types and the exceptions callers catch.
using System;

namespace Xamarin.Essentials
{
    /// <summary>Only named by `using static Xamarin.Essentials.Permissions;` (006 CrossBorderPaymentInitiatePage.2); permissions go through Plugin.Permissions.</summary>
    public static class Permissions
    {
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message)
            : base(message)
        {
        }
    }

    public class PermissionException : UnauthorizedAccessException
    {
        public PermissionException(string message)
            : base(message)
        {
        }
    }
}
