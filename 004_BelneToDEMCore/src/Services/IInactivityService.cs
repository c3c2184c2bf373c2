namespace BelneTo.DEM.Core.Services
{
    /// <summary>
    /// Logs the user out after a time without activity; Reset counts as activity.
    /// </summary>
    public interface IInactivityService : IApplicationService
    {
        void Start();

        void Reset();

        void Stop();
    }
}
