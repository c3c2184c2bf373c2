/*
 * The handle IDeviceService.StartTimer returns, with start, stop and reset controls.
 */
namespace BelneTo.DEM.Core
{
    public interface ITimerService
    {
        void Start();
        void Stop();
        void Reset();
    }
}
