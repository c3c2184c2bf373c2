// Stand-in for the Microsoft.AppCenter.Analytics package (not served here): tracked events are kept in memory.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        private static readonly List<(string Name, IDictionary<string, string> Properties)> events = new List<(string, IDictionary<string, string>)>();
        private static bool enabled = true;

        public static IReadOnlyList<(string Name, IDictionary<string, string> Properties)> TrackedEvents
        {
            get { lock (events) return events.ToArray(); }
        }

        public static Task<bool> IsEnabledAsync()
        {
            return Task.FromResult(enabled);
        }

        public static Task SetEnabledAsync(bool enable)
        {
            enabled = enable;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Events tracked while analytics is disabled are dropped.
        /// </summary>
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            if (enabled)
                lock (events) events.Add((name, properties));
        }
    }
}
