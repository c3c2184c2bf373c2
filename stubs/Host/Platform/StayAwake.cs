// Stands in for the iOS/Android platform head, which can't run here: the phone's keep-the-screen-on setting; with no screen it is only told.
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Host.Platform
{
    public class StayAwake : IStayAwake
    {
        public void Set(bool stayAwake)
        {
            HeadlessHost.Current?.Note(stayAwake ? "screen kept on" : "screen may turn off");
        }
    }
}
