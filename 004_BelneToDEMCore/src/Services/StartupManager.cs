/*
 * Runs every registered sync service concurrently and reports progress to a callback as the
 * fraction of services that finished. The priority sort fixes only the order in which tasks start.
 * CancelDataUpdate stops services that have not yet begun syncing. ContainsData tells whether
 * every service's cache entry, keyed by its Method, is still unexpired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core.Services
{
    public class StartupManager : IStartupManager
    {
        protected readonly object counterLock = new object();
        /// <summary>
        /// Read and written only through Counter, which locks counterLock.
        /// </summary>
        protected double cnt = 0;
        protected CancellationTokenSource _cancellationTokenSource;
        protected readonly ICache cache;
        protected readonly IDebugService debug;

        public IList<ISyncService> Services { get; private set; }
        public DateTime? lastTimeUpdated = null;

        public StartupManager(IEnumerable<ISyncService> syncServices, ICache cache, IDebugService debug)
        {
            this.cache = cache;
            this.debug = debug;

            // Sorted once here; later changes to Priority do not reorder the list.
            Services = new List<ISyncService>(syncServices.OrderBy(t => t.Priority));
        }

        /// <summary>
        /// True when no service's cache entry has expired; with no services it is true.
        /// </summary>
        public bool ContainsData => !Services.Any(x => cache.IsExpired(x.Method));

        public virtual void CancelDataUpdate()
        {
            if (_cancellationTokenSource == null)
                return;

            _cancellationTokenSource.Cancel();
            // Cleared so the next SyndDataAsync creates a new source.
            _cancellationTokenSource = null;
        }

        private double Counter
        {
            get
            {
                lock (counterLock) { return cnt; }
            }
            set
            {
                lock (counterLock) { cnt = value; }
            }
        }

        public virtual async Task<int> SyndDataAsync(Action<double> callBack)
        {
            _cancellationTokenSource = new CancellationTokenSource();
            // Progress restarts at zero on each run.
            Counter = 0;

            var serviceTasks = new List<Task>();
            double count = Services.Count;

            foreach (var syncService in Services)
            {
                try
                {
                    // StartNew with an async lambda returns a Task<Task>; Unwrap makes WhenAll
                    // wait for SyncAsync and the delay, not just the lambda's first await.
                    serviceTasks.Add(Task.Factory.StartNew(async () =>
                    {
                        try
                        {
                            debug.LogAlways($"{syncService.Method} Started {DateTime.Now.ToLoggerDateTimeString()}");

                            // Cancellation is checked only before SyncAsync begins; a sync already
                            // running is not interrupted.
                            if (_cancellationTokenSource.IsCancellationRequested)
                            {
                                debug.LogAlways($"{syncService.Method} Cancelled {DateTime.Now.ToLoggerDateTimeString()}");
                                return;
                            }

                            await syncService.SyncAsync();
                            // Each success adds 1/count. With four services the callback gets
                            // 0.25, 0.5, 0.75 and 1.0. A failed service adds nothing, so the last
                            // value can stay below 1.
                            Counter += 1 / count;
                            callBack?.Invoke(Counter);

                            // Each successful service waits 250 ms before its task completes.
                            await Task.Delay(250);
                        }
                        catch (Exception e)
                        {
                            debug.Log(ADebugLevel.Diagnostic, "SyndDataAsync Inner", e);
                        }
                        finally
                        {
                            debug.LogAlways($"{syncService.Method} Finished {DateTime.Now.ToLoggerDateTimeString()}");
                        }

                    }, _cancellationTokenSource.Token).Unwrap());
                }
                catch (Exception e)
                {
                    debug.Log(ADebugLevel.Diagnostic, "SyndDataAsync Outer", e);
                }
            }
            await Task.WhenAll(serviceTasks);

            // The number of registered services, whether or not each one synced.
            return Services.Count;
        }
    }
}
