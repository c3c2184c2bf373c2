// Stand-in for the Xamarin.Essentials package (device APIs not implemented on net10.0): network state of this machine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        None,
        Local,
        Internet
    }

    public enum ConnectionProfile
    {
        Unknown,
        Ethernet,
        WiFi
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        internal ConnectivityChangedEventArgs(NetworkAccess access, IEnumerable<ConnectionProfile> profiles)
        {
            this.NetworkAccess = access;
            this.ConnectionProfiles = profiles;
        }

        public NetworkAccess NetworkAccess { get; }

        public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
    }

    public static class Connectivity
    {
        static Connectivity()
        {
            try
            {
                NetworkChange.NetworkAddressChanged += (s, e) =>
                    ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(NetworkAccess, Profiles()));
            }
            catch (PlatformNotSupportedException)
            {
                // No change notifications here: the event is simply never raised.
            }
        }

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>
        /// Internet when a non-loopback interface is up with an address, Local when only loopback is,
        /// else None. $BELNETO_NETWORK_ACCESS (None, Local, Internet) overrides it.
        /// </summary>
        public static NetworkAccess NetworkAccess
        {
            get
            {
                if (Enum.TryParse(Environment.GetEnvironmentVariable("BELNETO_NETWORK_ACCESS"), true, out NetworkAccess forced)
                    && Enum.IsDefined(forced))
                {
                    return forced;
                }
                var up = Interfaces().ToList();
                return up.Any(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback) ? NetworkAccess.Internet
                    : up.Count > 0 ? NetworkAccess.Local : NetworkAccess.None;
            }
        }

        private static IEnumerable<ConnectionProfile> Profiles() => Interfaces()
            .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .Select(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? ConnectionProfile.WiFi
                : n.NetworkInterfaceType == NetworkInterfaceType.Ethernet ? ConnectionProfile.Ethernet : ConnectionProfile.Unknown)
            .Distinct()
            .ToList();

        // Linux reports loopback (and some virtual links) as Unknown rather than Up.
        private static IEnumerable<NetworkInterface> Interfaces() => NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => (n.OperationalStatus == OperationalStatus.Up || n.OperationalStatus == OperationalStatus.Unknown)
                && n.GetIPProperties().UnicastAddresses.Count > 0);
    }
}
