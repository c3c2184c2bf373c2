/*
 * Tracks whether the configured API can actually be reached, not just whether the device has
 * internet. A probe starts at construction, on Refresh or RefreshAsync, and on each platform
 * connectivity event. It first checks NetworkAccess and only then sends a GET to the test endpoint
 * with a configured timeout. Probes run on background tasks and may finish out of order, so each
 * takes a number from probeSeq before it starts, and ApplyResult, under stateLock, drops results
 * older than the last one applied. ConnectionChanged is raised only when the stored IsConnected
 * value changes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using BelneTo.Rest.Common.Exceptions;
using BelneTo.Rest.Common.Problems;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace BelneTo.DEM.Core.Services
{

    public class ConnectivityService : IConnectivity, IApplicationService
    {
        protected readonly IConfiguration config;
        protected readonly IDebugService debug;
        private readonly object stateLock = new object();
        /// <summary>
        /// Incremented atomically once per probe before it starts. appliedSeq holds the highest
        /// number whose result has been applied and is read and written only under stateLock.
        /// </summary>
        private long probeSeq;
        private long appliedSeq;

        public ConnectivityService(
            IConfiguration config,
            IDebugService debug
            )
        {
            this.config = Guard.ArgumentNotNull(config, nameof(config));
            this.debug = debug;
            // Removing the handler before adding it keeps this instance subscribed to the static
            // event at most once.
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
            Refresh();
        }

        public virtual void Refresh()
        {
            // Fire-and-forget: the caller does not wait for the probe, and an exception from it
            // ends up on the discarded task rather than here.
            _ = Task.Run(async () =>
            {
                await RefreshAsync();
            });
        }
        public virtual async Task RefreshAsync()
        {
            // The number is taken before the await, so it reflects when the probe started, not
            // when it finished.
            long seq = Interlocked.Increment(ref probeSeq);
            var connected = await CheckConnectivity(Connectivity.NetworkAccess);
            ApplyResult(seq, connected);
        }

        private void ApplyResult(long seq, bool connected)
        {
            lock (stateLock)
            {
                // Example: probe 4 finishes and is applied, then probe 3 finishes. Since 3 < 4,
                // its older answer is dropped and IsConnected keeps probe 4's value.
                if (seq < appliedSeq) return;
                appliedSeq = seq;
                // IsConnected starts null, so the first applied result always differs and raises
                // the event. It is updated only when RaiseConnectionChanged returns true, so after
                // a handler throws, the next equal result is reported again.
                if (RaiseConnectionChanged(IsConnected, connected)) IsConnected = connected;
            }
        }

        protected virtual bool RaiseConnectionChanged(bool? oldValue, bool newValue)
        {
            try
            {
                if (oldValue != newValue)
                {
                    ConnectionChanged?.Invoke(this, new ConnectionChangedEventArgs(newValue));
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A handler exception is logged and turned into false rather than escaping into
                // the probe task.
                debug?.LogAlways(ex);
            }
            return false;
        }

        public event EventHandler<ConnectionChangedEventArgs> ConnectionChanged;

        protected virtual async Task<bool> CheckConnectivity(NetworkAccess current)
        {
            bool output = false;
            // Without NetworkAccess.Internet, no request is sent and the result is false.
            if (current == NetworkAccess.Internet)
            {
                output = await CheckApiHttpGet(GetCancelAfterInMiliSec());
            }
            return output;
        }
        protected virtual async Task<bool> CheckApiHttpGet(int milisecCancelAfter)
        {
            string uri = config?.FactoryConfig_API_Endpoint_Test;
            // An empty or blank test URI counts as connected, so then only NetworkAccess decides.
            if (string.IsNullOrWhiteSpace(uri))
            {
                return true;
            }
            bool output = false;
            using (var cts = new CancellationTokenSource(milisecCancelAfter))
            {
                try
                {
                    // The test URI is resolved against FactoryConfig_API_Endpoint, so it may be
                    // given relative to that base.
                    using (var client = new HttpClient()
                    {
                        BaseAddress = new Uri(config.FactoryConfig_API_Endpoint),
                    })
                    {
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        var response = await client.GetAsync(uri, cts.Token);
                        output = response.IsSuccessStatusCode;
                    }
                    if (!output)
                    {
                        LogError("CheckApiHttpGet IsSuccessStatusCode is False!");
                    }
                }
                catch (OperationCanceledException ocex)
                {
                    // The token fires after milisecCancelAfter ms; LogError always returns false,
                    // so a timeout means not connected. No exception is passed, so LastError keeps
                    // its previous value.
                    output = LogError("CheckApiHttpGet OperationCanceledException");
                }
                catch (BelneTo.Rest.Common.Exceptions.ApiResult apiex)
                {
                    // An ApiResult exception means the API answered, so it counts as connected.
                    output = true;
                }
                catch (ArgumentNullException anex)
                {
                    // Negating LogError's false makes this case count as connected, while
                    // recording the exception in LastError.
                    output = !LogError("CheckApiHttpGet ArgumentNullException", anex);
                }
                catch (HttpRequestException hrex)
                {
                    output = LogError("CheckApiHttpGet HttpRequestException", hrex);
                }
                catch (Exception ex)
                {
                    output = LogError("CheckApiHttpGet", ex);
                }
            }
            return output;
        }

        public Exception LastError { get; protected set; }
        /// <summary>
        /// Null until the first probe result has been applied.
        /// </summary>
        public bool? IsConnected { get; protected set; }
        /// <summary>
        /// Reads platform state directly, without probing the API.
        /// </summary>
        public bool IsThereInternet => Connectivity.NetworkAccess == NetworkAccess.Internet;

        protected virtual bool LogError(string message, Exception ex = null)
        {
            if (ex != null)
            {
                // Only failures that carry an exception replace LastError; message-only calls
                // leave the previous one.
                LastError = ex;
            }

            debug?.Log(ADebugLevel.Error, message, ex);
            return false;
        }
        protected virtual void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            NetworkAccess access = e.NetworkAccess;
            IEnumerable<ConnectionProfile> profiles = e.ConnectionProfiles;

            debug?.Log(ADebugLevel.Diagnostic, $"Connectivity_Changed->NetworkAccess:{access},Profiles:{profiles}");

            // The number is taken synchronously in the event handler, so events are ordered by
            // arrival even if their probes finish in another order.
            long seq = Interlocked.Increment(ref probeSeq);
            // The probe uses the access value carried by the event rather than reading
            // NetworkAccess again.
            _ = Task.Run(async () =>
            {
                var output = await CheckConnectivity(access);
                if (!output)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"Connectivity_Changed to false");
                }
                ApplyResult(seq, output);
            });
        }

        /// <summary>
        /// Milliseconds after which the test GET is cancelled.
        /// </summary>
        protected virtual int GetCancelAfterInMiliSec()
        {
            return config.FactoryConfig_Connectivity_Cancel_After_InMilisec;
        }
    }

}
