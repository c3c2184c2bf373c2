namespace BelneTo.DEM.Core.Services
{
    using System.Threading.Tasks;

    /// <summary>
    /// Keeps the push notification token registered for the device and the logged-in user.
    /// </summary>
    public interface IPushNotificationSubscriber
    {
        void OnLogin();

        Task<bool> InitializeAsync();
    }
}
