namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Set stay awake os setting(e.g. screen  light on, stand by off)
    /// </summary>
    public interface IStayAwake : IApplicationService
    {
        /// <summary>
        /// True keeps the screen on.
        /// </summary>
        void Set(bool stayAwake);
    }
}
