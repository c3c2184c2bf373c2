// Stand-in for the Plugin.FirebasePushNotification package (not served here): no push service is reached from this machine, so it only keeps the handlers it is given and raises nothing itself.
using System;
using System.Collections.Generic;
using Plugin.FirebasePushNotification.Abstractions;

namespace Plugin.FirebasePushNotification.Abstractions
{
    public class FirebasePushNotificationTokenEventArgs : EventArgs
    {
        public FirebasePushNotificationTokenEventArgs(string token)
        {
            this.Token = token;
        }

        public string Token { get; }
    }

    public class NotificationResponse
    {
        public NotificationResponse(IDictionary<string, object> data)
        {
            this.Data = data;
        }

        public IDictionary<string, object> Data { get; }
    }
}

namespace Plugin.FirebasePushNotification
{
    public class CrossFirebasePushNotification
    {
        public static CrossFirebasePushNotification Current { get; } = new CrossFirebasePushNotification();

        // Kept for the subscribers; no token ever arrives on this machine, so it is never raised.
#pragma warning disable CS0067
        public event EventHandler<FirebasePushNotificationTokenEventArgs> OnTokenRefresh;
#pragma warning restore CS0067
    }
}
