// Stand-in for the Plugin.FirebasePushNotification package (not served here): no push service is reached from this machine, so it makes the start's device token itself and hands it to each token handler it is given.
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

        private EventHandler<FirebasePushNotificationTokenEventArgs> onTokenRefresh;

        /// <summary>
        /// The device token this start got, as the push service hands one to each app start.
        /// </summary>
        public string Token { get; } = "fcm-" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// A subscriber is handed the token at once, as the service raises it once it is ready.
        /// </summary>
        public event EventHandler<FirebasePushNotificationTokenEventArgs> OnTokenRefresh
        {
            add
            {
                this.onTokenRefresh += value;
                value?.Invoke(this, new FirebasePushNotificationTokenEventArgs(this.Token));
            }
            remove => this.onTokenRefresh -= value;
        }
    }
}
