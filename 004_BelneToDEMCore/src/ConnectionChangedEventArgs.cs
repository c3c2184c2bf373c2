/*
 * Event data carrying one flag, fixed when the event is raised, that tells listeners the new
 * connection state.
 */
using System;

namespace BelneTo.DEM.Core
{
    public class ConnectionChangedEventArgs : EventArgs
    {
        public ConnectionChangedEventArgs(bool isConnected)
        {
            this.IsConnected = isConnected;
        }

        public bool IsConnected { get; }
    }
}
