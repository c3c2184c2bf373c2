/*
 * Reports the device as offline at all times: both properties are false, Refresh does nothing,
 * RefreshAsync completes at once and ConnectionChanged is never raised.
 */
using System;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core.Services
{
    public class FakeConnectivityService : IConnectivity, IApplicationService
    {
        public bool? IsConnected => false;

        public bool IsThereInternet => false;

        public event EventHandler<ConnectionChangedEventArgs> ConnectionChanged;

        public void Refresh()
        {
        }

        public Task RefreshAsync()
        {
            return Task.FromResult(false);
        }
    }
}
