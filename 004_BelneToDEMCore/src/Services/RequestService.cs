/*
 * Sends GET, POST, PUT, PATCH and DELETE calls to the configured API and returns each outcome as a
 * ResponseData object, storing failures on it instead of throwing. The typed overloads build a
 * route from query objects, paging, sorting and field lists through GetRoute, then pass it to the
 * string-URI overloads. Those overloads work in the same order. They check the local cache (GET,
 * POST and PATCH only), skip the network when connectivity reports offline, and register a timeout
 * CancellationTokenSource in a static table. CancelAll uses that table to cancel calls from every
 * instance. HandleResponse turns a failed status into a thrown error, and HandleContent picks how
 * to deserialize the body by result type. Whether and how a result is cached depends on configured
 * CacheItemSettings, matched by method and URI prefix.
 */
using BelneTo.Rest.Client.Helpers;
using BelneTo.Rest.Common.Authorization;
using BelneTo.Rest.Common.Authorization.Applicability;
using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.Common.Exceptions;
using BelneTo.Rest.Common.Exceptions.Enum;
using BelneTo.Rest.Common.Problems;
using BelneTo.Rest.ContentAPI.DataContracts.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core.Services
{
    using Microsoft.AppCenter.Crashes;
    using Newtonsoft.Json.Serialization;

    /// <summary>
    /// Request service
    /// </summary>
    /// <seealso cref="BelneTo.Rest.Client.Services.IRequestService" />
    public class RequestService : IRequestService, IDisposable, IInvocationContextAware
    {
        #region Fields
        /// <summary>
        /// Shared by all instances. Each entry maps a per-call key (a "tmp" cache key plus the
        /// token's hash code) to that call's timeout source, so CancelAll can reach it. A finished
        /// call leaves its key in place with a null value, which CancelAll skips. Only CancelAll
        /// empties the table.
        /// </summary>
        protected static readonly ConcurrentDictionary<string, CancellationTokenSource> activeRequests = new ConcurrentDictionary<string, CancellationTokenSource>();
        /// <summary>
        /// Timeout in milliseconds, read once from configuration. It is given to the
        /// CancellationTokenSource that each GET, POST, PUT, DELETE and PATCH call creates.
        /// </summary>
        protected readonly int milisecCancelAfter;
        protected readonly IConfiguration config;
        protected readonly ICache cache;
        protected readonly IDebugService debug;
        protected readonly IConnectivity connectivity;
        /// <summary>
        /// Passed to CreateHttpClient on every request. It also supplies CustomerId for cache keys
        /// whose setting has the scope "customer". It can be swapped through the Context property
        /// between calls.
        /// </summary>
        protected ClientInvocationContext context;
        /// <summary>
        /// Serializer with default Newtonsoft settings, used only by GetReturnObject, the fallback
        /// path of HandleContent.
        /// </summary>
        protected JsonSerializer _serializer = new JsonSerializer();

        #endregion

        #region ctor

        /// <summary>
        /// An explicit static constructor, even an empty one, means the static field initializer
        /// runs when the type is first used rather than at an earlier point the runtime chooses.
        /// </summary>
        static RequestService()
        {
        }

        /// <summary>
        /// Guard.ArgumentNotNull returns its argument, so each required dependency is checked and
        /// assigned in one step; debug is the only optional one.
        /// </summary>
        public RequestService(IConfiguration config, ICache cache, IDebugService debug, ClientInvocationContext context, IConnectivity connectivity)
        {
            this.connectivity = Guard.ArgumentNotNull(connectivity, nameof(connectivity));
            this.config = Guard.ArgumentNotNull(config, nameof(config));
            this.cache = Guard.ArgumentNotNull(cache, nameof(cache));
            this.debug = debug; // can be null
            this.context = Guard.ArgumentNotNull(context, nameof(context));
            // Read once here, so a configuration change made after construction does not alter
            // this instance's request timeouts.
            this.milisecCancelAfter = config.FactoryConfig_Connectivity_Cancel_After_InMilisec;
        }

        #endregion


        /// <summary>
        /// Gets or sets the client invocation context.
        /// </summary>
        /// <value>
        /// The client invocation context.
        /// </value>
        public ClientInvocationContext Context { get=> context; set => context = value; }

        #region Methods

        /// <summary>
        /// Gets all asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult>> GetAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class
        {
            // Throws before any route is built, so a null request never reaches the cache or the
            // network.
            Guard.ArgumentNotNull(input, nameof(input));

            ResponseData<TResult> output = null;

            bool refresh = input.Refresh.HasValue && input.Refresh.Value; // If is true skip the cache

            // The cache is keyed by the full route with its query string, so another page, sort
            // or filter on the same path is a separate entry.
            var route = GetRoute(input.Data, input.Paging, input.Sorting, input.Uri, input.Include, input.Exclude, true);

            // Looks up the finished route, with its query string, before the network call. For a
            // class type, data != default(TResult) is a null check, so a stored null counts as a
            // miss. The inner GetAsync repeats the same lookup with the same route.
            if (!refresh &&  GetFromCache("GET", route, out TResult data) && data!=default(TResult))
            {
                debug?.Log(ADebugLevel.Diagnostic, $"GetFromCache on GetAsync {input.Uri}");
                // Every cache-hit path in this class builds its response with the third argument
                // set to true, and no network path does.
                output = new ResponseData<TResult>(input.Uri, data, true);
                return output;
            }

            // Passes the route as both the request URI and the cache path, so the lookup and the
            // write use the same key. Passing refresh on means a refreshing call neither reads nor
            // writes the cache.
            var dataResult = await GetAsync<TResult>(route, route, refresh);

            return dataResult; 
        }

        /// <summary>
        /// Cancels all.
        /// </summary>
        public static void CancelAll()
        {
            // A ConcurrentDictionary can be enumerated while other calls add or null entries, so
            // concurrent requests do not make this loop throw.
            foreach (var c in activeRequests.Values)
            {
                try
                {
                    // Entries set to null by calls that have already finished are skipped.
                    if (c != null)
                    {
                        // Cancel makes any call awaiting this token end with an
                        // OperationCanceledException. The owning call's using block disposes the
                        // source again later. CancellationTokenSource.Dispose can be called more
                        // than once.
                        c.Cancel();
                        c.Dispose();
                    }
                }
                catch (Exception e)
                {
                    // A failure on one source is only written to debug output, and the loop
                    // continues with the remaining sources.
                    System.Diagnostics.Debug.WriteLine("\r\n");
                    System.Diagnostics.Debug.WriteLine("*************************************************************************");
                    System.Diagnostics.Debug.WriteLine("Error CancelAll:" + e.GetFullMessage());
                    System.Diagnostics.Debug.WriteLine("*************************************************************************");
                }
            }
            // After clearing, the finally blocks of the cancelled calls find no key and leave the
            // table alone.
            activeRequests.Clear();
        }

        /// <summary>
        /// Gets the cache key.
        /// </summary>
        /// <param name="method">The method.</param>
        /// <param name="uri">The uri.</param>
        /// <param name="scope">The scope. 
        /// If is "customer" then generates keys with customerId per customer
        /// Otherwise is global key for all
        /// </param>
        /// <returns></returns>
        protected virtual string GetCacheKey(string method, string uri, string scope)
        {
            // The hash covers the endpoint and the URI, so the same path on another endpoint gets
            // another key. Method and scope are prefixed in plain text. Example: scope "customer",
            // CustomerId 42 and GET give "42_GET_" plus the hash. Any other scope, including the
            // "tmp" scope used for active-request keys, gives "_GET_" plus the hash.
            string encHash = StringExtensions.ConvertToMD5(config.FactoryConfig_API_Endpoint + "_" + uri);
            if(scope == "customer")
            {
                return context.CustomerId + "_" + method + "_" + encHash;
            } else
            {
                return "_" + method + "_" + encHash;
            }
        }

        /// <summary>
        /// Determines whether this instance has cache the specified method.
        /// </summary>
        /// <typeparam name="TData">The type of the data.</typeparam>
        /// <param name="method">The method.</param>
        /// <param name="uri">The URI.</param>
        /// <returns></returns>
        protected virtual bool HasCache<TData>(string method, string uri)
        {
            // A blank method or URI never uses the cache, so GetFromCache and AddOrUpdateCache
            // return false early.
            if (string.IsNullOrWhiteSpace(method) || string.IsNullOrWhiteSpace(uri))
            {
                return false;
            }

            // Global switch: when local caching is off, no setting applies and every request goes
            // to the server.
            if (!config.FactoryConfig_Use_Local_Cache)
            {
                return false;
            }

            if (config.CacheItemSettings != null)
            {
                // Matching rule: the method is compared case-insensitively, and the setting's Uri
                // must equal the request URI or be a prefix of it. Example: a setting "/api/items"
                // matches both "/api/items/5" and "/api/items?page-size=20". The first match wins,
                // so the order of the settings matters when prefixes overlap.
                var exists = config.CacheItemSettings.ToList().Where(t => t.Method != null && t.Uri != null && t.Method.ToLower() == method.ToLower() && (t.Uri == uri || uri.StartsWith(t.Uri))).FirstOrDefault();
                return exists != null;
            }

            return false;
        }

        /// <summary>
        /// Gets the cache item settings.
        /// </summary>
        /// <param name="method">The method.</param>
        /// <param name="uri">The URI.</param>
        /// <returns></returns>
        protected virtual CacheItemSettings GetCacheItemSettings(string method, string uri)
        {
            // Uses the same predicate as HasCache but does not check CacheItemSettings for null.
            // Both callers invoke it only after HasCache returned true, so the list exists and a
            // match is found.
            var x = config.CacheItemSettings.ToList().Where(t => t.Method != null && t.Uri != null && t.Method.ToLower() == method.ToLower() && (t.Uri == uri || uri.StartsWith(t.Uri))).FirstOrDefault();
            return x;
        }


        /// <summary>
        /// Adds the or update cache.
        /// </summary>
        /// <typeparam name="TData">The type of the data.</typeparam>
        /// <param name="method">The method.</param>
        /// <param name="uri">The URI.</param>
        /// <param name="output">The result.</param>
        /// <returns></returns>
        protected virtual bool AddOrUpdateCache<TData>(string method, string uri, TData output) where TData : class
        {
            // Returns false without storing anything when no setting applies, so callers can call
            // this without checking first.
            if (!HasCache<TData>(method, uri))
            {
                return false;
            }

            CacheItemSettings item = this.GetCacheItemSettings(method, uri);

            // Set Key
            string key = GetCacheKey(method, uri, item.Scope);

            //Set Time
            TimeSpan created = item.ExpirationTimeInSec > 0 ? TimeSpan.FromSeconds(item.ExpirationTimeInSec) : TimeSpan.FromSeconds(1800);

            // AddOrUpdate to Cache
            if (!item.IsProtected)
            {
                // The lifetime set above falls back to 1800 seconds (30 minutes) when
                // ExpirationTimeInSec is zero or negative; a value of 120 gives two minutes. The
                // last argument follows IsProtected. GetFromCache reads such entries back with
                // TryGetProtectedValue to match.
                this.cache.AddOrUpdate<TData>(key, output, created, false);
            }
            else
            {
                this.cache.AddOrUpdate<TData>(key, output, created, true);
            }

            // True only when a matching setting caused the value to be stored.
            return true;
        }


        /// <summary>
        /// Gets from active cache.
        /// </summary>
        /// <typeparam name="TData">The type of the data.</typeparam>
        /// <param name="method">The method.</param>
        /// <param name="uri">The URI.</param>
        /// <param name="output">The result.</param>
        /// <returns></returns>
        protected bool GetFromCache<TData>(string method, string uri, out TData output) where TData : class
        {
            // Set first so that every false return leaves the out value null.
            output = default(TData);

            if (!HasCache<TData>(method, uri))
            {
                return false;
            }

            CacheItemSettings item = this.GetCacheItemSettings(method, uri);

            // Set Key
            string key = GetCacheKey(method, uri, item.Scope);

            // An expired entry is reported as a miss and the request goes to the network. This
            // method does not remove the entry.
            if (cache.IsExpired(key)) // If expired return false
            {
                return false;
            }

            try
            {
                // The reader must match how AddOrUpdateCache wrote the entry: plain or protected,
                // depending on the same setting's IsProtected.
                if (!item.IsProtected)
                {
                    return this.cache.TryGetValue<TData>(key, out output);
                }

                return this.cache.TryGetProtectedValue<TData>(key, out output);
            }
            catch (Exception e)
            {
                // A failing cache read is logged and treated as a miss, so cache problems fall
                // back to the server instead of failing the request.
                debug?.Log(ADebugLevel.Diagnostic, $"GetFromCache", e);
            }

            output = null;
            return false;
        }

        /// <summary>
        /// Gets the response asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="uri">The URI.</param>
        /// <param name="refresh">Skip the cache</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult>> GetAsync<TResult>(string uri, bool refresh = false) where TResult : class
        {
            // The one-argument form uses the URI as both the request path and the cache path.
            return await GetAsync<TResult>(uri, uri, refresh);
        }

        /// <summary>
        /// Gets the response asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="uri">The URI.</param>
        /// <param name="orginalPath">The original path.</param>
        /// <param name="refresh" >Skip the cache</param>
        /// <returns></returns>
        protected virtual async Task<ResponseData<TResult>> GetAsync<TResult>(string uri, string orginalPath, bool refresh = false) where TResult : class
        {
            // baseUri is used only in log text here. The request itself goes through the client
            // from CreateHttpClient.
            string baseUri = config.FactoryConfig_API_Endpoint;
            TResult data;
            ResponseData<TResult> result;

            // The cache lookup uses orginalPath while the HTTP call uses uri. Derived classes can
            // therefore fetch one address but cache it under another.
            if (!refresh && GetFromCache("GET", orginalPath, out data) && data != default(TResult))
            {
                debug?.Log(ADebugLevel.Diagnostic, $"GetFromCache on GetAsync {baseUri}{uri}");
                result = new ResponseData<TResult>(uri, data, true);
                return result;
            }

            // A response that carries only the URI. If the call fails or is skipped, Data stays
            // unset.
            result = new ResponseData<TResult> { Uri = uri };

            // IsConnected is nullable. Only a known false skips the call; an unknown (null) state
            // still tries the network.
            if ((connectivity.IsConnected.HasValue && !connectivity.IsConnected.Value))
            {
                return result;
            }

            // The source cancels itself after milisecCancelAfter milliseconds. It is disposed when
            // this block exits, after the finally below has run.
            using (var cts = new CancellationTokenSource(milisecCancelAfter))
            {
                // Declared outside the try so that the finally block can look it up.
                var tokenKey = string.Empty;

                try
                {
                    // The token's hash code is added so that two calls on the same path at the
                    // same time normally get different keys in the shared table.
                    tokenKey = $"{GetCacheKey("GET", orginalPath, "tmp")}_{cts.Token.GetHashCode()}";
                    result.Started = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"GetAsync {baseUri}{uri} Started {result.Started.ToLoggerDateTimeString()}");
                    // TryAdd returns false when the key is already present. In that case this
                    // source is not registered, and CancelAll cannot reach it.
                    activeRequests.TryAdd(tokenKey, cts);
                    // A new client is built for every call through CreateHttpClient, which derived
                    // classes can override.
                    var client = CreateHttpClient(context);
                    
                    // The token is passed here, so both the timeout and CancelAll end this call
                    // with an OperationCanceledException.
                    HttpResponseMessage response = await client.GetAsync(uri, cts.Token);

                    result.Finished = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"GetAsync {baseUri}{uri} Finished {result.Finished.ToLoggerDateTimeString()}");

                    // HandleResponse throws on a failed status, so only a successful response gets
                    // past it. It has already read the body as a string; HandleContent reads the
                    // body again.
                    if (await HandleResponse(response))
                    {
                        TResult output = await HandleContent<TResult>(response);

                        // A refreshed result is returned but not written to the cache, so the
                        // cache keeps its earlier entry until it expires.
                        if (!refresh)
                        {
                            // Does nothing when no CacheItemSettings entry matches GET and this
                            // path.
                            AddOrUpdateCache<TResult>("GET", orginalPath, output);
                        }

                        result.Data = output;
                    }
                }
                catch (OperationCanceledException oce)
                {
                    // Covers both the timeout and CancelAll. Only IsCancelled is set; LastError
                    // stays empty.
                    debug?.Log(ADebugLevel.Diagnostic, $"OperationCanceledException on GetAsync {baseUri}{uri}", oce);
                    result.IsCancelled = true;
                }
                catch (ApiResult ar)
                {
                    // ApiResult is caught as an exception type here and kept as the response's
                    // LastError.
                    debug?.Log(ADebugLevel.Diagnostic, $"ApiResult on GetAsync {baseUri}{uri}", ar);
                    result.LastError = ar;
                }
                catch (ArgumentNullException anex)
                {
                    // Only logged: the response carries no error and no data, so callers see an
                    // empty result.
                    debug?.Log(ADebugLevel.Diagnostic, $"ArgumentNullException in GetAsync", anex);
                }
                catch (HttpRequestException hrex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"HttpRequestException on GetAsync {baseUri}{uri}", hrex);
                    result.LastError = hrex;
                    // Also raised by HandleResponse when the response is null. CancelAll cancels
                    // every registered call in every instance, not only this one.
                    CancelAll(); // If no connection, clear request queue
                }
                catch (Exception ex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"Exception on GetAsync {baseUri}{uri}", ex);
                    result.LastError = ex;
                }
                finally
                {
                    // Reached on every path through the try, so IsSend is true after successes,
                    // errors and cancellations alike.
                    result.IsSend = true;
                    if (activeRequests.ContainsKey(tokenKey))
                    {
                        // The key is kept with a null value rather than removed, so the entry
                        // stays in the table until CancelAll clears it.
                        activeRequests[tokenKey] = null;
                    }
                    // Finished is still empty only when an exception came before the timestamp
                    // after the await. This sets it so a failed call still has a start and end
                    // time.
                    if (result != null && !result.Finished.HasValue)
                    {
                        result.Finished = DateTime.Now;
                        debug?.Log(ADebugLevel.Diagnostic, $"GetAsync {baseUri}{uri} Finished {result.Finished.ToLoggerDateTimeString()}");
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Gets the response asynchronous.
        /// If is not in Cache falls to API and Save it
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="refresh" >Skip the cache</param>
        /// <returns></returns>
        public async Task<ResponseData> GetAsync(string uri, bool refresh = false)
        {
            // Untyped variant: it caches and returns the raw response body as a string instead of
            // a deserialized object.
            string baseUri = config.FactoryConfig_API_Endpoint;
            object data;
            ResponseData result;
            // Reads the cache with object as the type, while the write below stores the body as a
            // string under the same key.
            if (!refresh &&GetFromCache("GET", uri, out data) && data != null)
            {
                debug?.Log(ADebugLevel.Diagnostic, $"GetFromCache on GetAsync 2 {baseUri}{uri}");
                result = new ResponseData(uri, data, true);
                return result;
            }

            // The URI-only constructor is used here. Output stays unset if the call fails or is
            // skipped.
            result = new ResponseData(uri);

            if ((connectivity.IsConnected.HasValue && !connectivity.IsConnected.Value))
            {
                return result;
            }

            // Same timeout and registration pattern as the typed GetAsync. CancelAll can reach
            // this call through the shared table.
            using (var cts = new CancellationTokenSource(milisecCancelAfter)) // timeout
            {
                var tokenKey = string.Empty;

                try
                {
                    // Builds the key from the GET method and this uri, so concurrent calls to one
                    // URI differ only by the token hash.
                    tokenKey = $"{GetCacheKey("GET", uri, "tmp")}_{cts.Token.GetHashCode()}";
                    result.Started = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"GetAsync {baseUri}{uri} Started {result.Started.ToLoggerDateTimeString()}");
                    activeRequests.TryAdd(tokenKey, cts);
                    var client = CreateHttpClient(context);
                    HttpResponseMessage response = await client.GetAsync(uri, cts.Token); // CancellationTokenSource 


                    result.Finished = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"GetAsync {baseUri}{uri} Finished {result.Finished.ToLoggerDateTimeString()}");

                    if (await HandleResponse(response))
                    {
                        // The body is not deserialized; it is kept exactly as the server sent it.
                        string output = await GetReturnString(response);

                        if (!refresh)
                        {
                            // TData is inferred as string here, so the matching setting's scope
                            // and expiry apply to the raw text.
                            AddOrUpdateCache("GET", uri, output);
                        };

                        // The body goes into Output; Data is used only on the cache-hit path
                        // above.
                        result.Output = output;
                    }
                }
                catch (OperationCanceledException oce)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"OperationCanceledException on GetAsync {baseUri}{uri}", oce);
                    result.IsCancelled = true;
                }
                catch (ApiResult ar)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"ApiResult on GetAsync {baseUri}{uri}", ar);
                    result.LastError = ar;
                }
                catch (ArgumentNullException anex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"ArgumentNullException in GetAsync", anex);
                }
                catch (HttpRequestException hrex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"HttpRequestException on GetAsync {baseUri}{uri}", hrex);
                    result.LastError = hrex;
                    // As in the typed GET, a transport failure cancels every registered call
                    // across all instances.
                    CancelAll(); // If no connection, clear request queue
                }
                catch (Exception ex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"Exception on GetAsync {baseUri}{uri}", ex);
                    result.LastError = ex;
                }
                finally
                {
                    result.IsSend = true;
                    if (activeRequests.ContainsKey(tokenKey))
                    {
                        activeRequests[tokenKey] = null;
                    }
                    if (result != null && !result.Finished.HasValue)
                    {
                        result.Finished = DateTime.Now;
                        debug?.Log(ADebugLevel.Diagnostic, $"GetAsync {baseUri}{uri} Finished {result.Finished.ToLoggerDateTimeString()}");
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Gets the return string.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <returns></returns>
        protected virtual async Task<string> GetReturnString(HttpResponseMessage response)
        {
            // Read as a string, so the response's own stream stays open for the readers after this
            // one.
            string content = await response.Content.ReadAsStringAsync();
            return content;
        }

        /// <summary>
        /// Gets the return object.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="response">The response.</param>
        /// <param name="formatter">The formatter.</param>
        /// <returns></returns>
        public async Task<T> GetReturnObject<T>(HttpResponseMessage response, JsonMediaTypeFormatter formatter = null)
        {
            // For reference types this is null, which is what callers get back for a failed
            // status.
            T returnObject = default(T);

            // Checks the status itself because the method is public. Through HandleContent,
            // HandleResponse has already rejected failed statuses.
            if (response.IsSuccessStatusCode)
            {
                // Reads the body as a stream straight into the serializer, so no intermediate
                // string is built.
                using (var stream = await response.Content.ReadAsStreamAsync())
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        using (JsonTextReader json = new JsonTextReader(reader))
                        {
                            // Deserializes with the instance's default-settings serializer. No
                            // converters from Reflection.GetDeserializeConverters are added on
                            // this path.
                            returnObject = _serializer.Deserialize<T>(json);
                        }
                    }
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Posts the request asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult, TInput>> PostAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class
        {
            // Builds the route from RouteParams with no paging or sorting. GetRoute substitutes
            // page 1 and size 10, and GetRouteValues adds no keys for those values. input.Uri is
            // passed as the original path, so the POST cache key uses the template. Example: Uri
            // "/orders/{id}" with a dictionary id=5 is sent to "/orders/5" but cached under
            // "/orders/{id}".
            return await PostAsync<TResult, TInput>(GetRoute(input.RouteParams, null, null, input.Uri, true), input.Data, input.Uri);
        }

        /// <summary>
        /// Posts the request asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="uri">The URI.</param>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult, TInput>> PostAsync<TResult, TInput>(string uri, TInput input) where TResult : class
        {
            // Without a separate original path, the request URI also serves as the cache path.
            return await PostAsync<TResult, TInput>(uri, input, uri);
        }

        /// <summary>
        /// Posts the response asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="uri">The URI.</param>
        /// <param name="input">The input.</param>
        /// <param name="orginalPath">The original path.</param>
        /// <returns></returns>
        protected virtual async Task<ResponseData<TResult, TInput>> PostAsync<TResult, TInput>(string uri, TInput input, string orginalPath) where TResult : class
        {
            // There is no refresh option here. While a matching POST setting has a live entry, the
            // server is not called at all, and the cached result is returned with the caller's
            // input attached.
            if (GetFromCache("POST", orginalPath, out TResult data) && data != null)
            {
                debug?.Log(ADebugLevel.Diagnostic, $"GetFromCache on PostAsync {uri}");
                return new ResponseData<TResult, TInput>(uri, data, true) { Input = input };
            }

            var output = new ResponseData<TResult, TInput> { Uri = uri, Input = input };
            if ((connectivity.IsConnected.HasValue && !connectivity.IsConnected.Value))
            {
                // When offline, IsSend is set to false explicitly. This is the only outcome of
                // this method where it ends up false.
                output.IsSend = false;
                return output;
            }
            using (var cts = new CancellationTokenSource(milisecCancelAfter)) // timeout
            {
                var tokenKey = String.Empty;

                try
                {
                    // The active-request key is built from uri, whereas the cache lookup and write
                    // use orginalPath.
                    tokenKey = $"{GetCacheKey("POST", uri, "tmp")}_{cts.Token.GetHashCode()}";
                    output.Started = DateTime.Now;

                    // A null input gives a null string through the ?. operator, and the log line
                    // is then written without the Input part.
                    var inputAsString = input?.SerializeObject();

                    if (string.IsNullOrWhiteSpace(inputAsString))
                    {
                        debug?.Log(ADebugLevel.Diagnostic, $"PostAsync {uri} Started {output.Started.ToLoggerDateTimeString()}");
                    }
                    else
                    {
                        debug?.Log(ADebugLevel.Diagnostic, $"PostAsync {uri} Started {output.Started.ToLoggerDateTimeString()} Input {inputAsString}");
                    }

                    activeRequests.TryAdd(tokenKey, cts);
                    var client = CreateHttpClient(context);
                    // Serializes the input as JSON with the System.Net.Http.Formatting extensions
                    // and posts it.
                    var response = await client.PostAsJsonAsync<TInput>(uri, input); // CancellationTokenSource 
                    output.Finished = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"PostAsync {uri} Finished {output.Finished.ToLoggerDateTimeString()}");
                    if (await HandleResponse(response))
                    {
                        TResult result = await HandleContent<TResult>(response);
                        // The server's reply is stored under the POST key for orginalPath whenever
                        // a POST setting matches that path.
                        AddOrUpdateCache("POST", orginalPath, result);
                        output.Data = result;
                    }
                }
                catch (OperationCanceledException oce)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"OperationCanceledException on PostAsync {uri}", oce);
                    output.IsCancelled = true;
                }
                catch (ApiResult ar)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"ApiResult on PostAsync {uri}", ar);
                    // POST, PUT, DELETE and PATCH copy the ApiResult into ApiResultError as well
                    // as LastError; the GET variants set only LastError.
                    output.ApiResultError = ar;
                    output.LastError = ar;
                }
                catch (ArgumentNullException anex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"ArgumentNullException in PostAsync", anex);
                }
                catch (HttpRequestException hrex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"HttpRequestException on PostAsync {uri}", hrex);
                    // Unlike GET, a transport failure here does not call CancelAll; only this
                    // response records the error.
                    output.LastError = hrex;
                }
                catch (Exception ex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"Exception on PostAsync {uri}", ex);
                    output.LastError = ex;
                }
                finally
                {
                    output.IsSend = true;
                    if (activeRequests.ContainsKey(tokenKey))
                    {
                        activeRequests[tokenKey] = null;
                    }
                    if (output != null && !output.Finished.HasValue)
                    {
                        output.Finished = DateTime.Now;
                        debug?.Log(ADebugLevel.Diagnostic, $"PostAsync {uri} Finished {output.Finished.ToLoggerDateTimeString()}");
                    }
                }
                return output;
            }
        }

        /// <summary>
        /// Puts the asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult, TInput>> PutAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class
        {
            // Route built from RouteParams like POST. PUT has no original-path overload because it
            // never touches the cache.
            return await PutAsync<TResult, TInput>(GetRoute(input.RouteParams, null, null, input.Uri, true), input.Data);
        }

        /// <summary>
        /// Puts the request asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="uri">The URI.</param>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult, TInput>> PutAsync<TResult, TInput>(string uri, TInput input) where TResult : class
        {
            // Neither reads nor writes the cache, so every PUT goes to the server when
            // connectivity allows.
            var result = new ResponseData<TResult, TInput> { Uri = uri, Input = input };
            if ((connectivity.IsConnected.HasValue && !connectivity.IsConnected.Value))
            {
                result.IsSend = false;
                return result;
            }

            using (var cts = new CancellationTokenSource(milisecCancelAfter)) // timeout
            {
                var tokenKey = String.Empty;

                try
                {
                    tokenKey = $"{GetCacheKey("PUT", uri, "tmp")}_{cts.Token.GetHashCode()}";
                    result.Started = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"PutAsync {uri} Started {result.Started.ToLoggerDateTimeString()}");
                    activeRequests.TryAdd(tokenKey, cts);
                    var client = CreateHttpClient(context);
                    var response = await client.PutAsJsonAsync(uri, input); // CancellationTokenSource 
                    result.Finished = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"PutAsync {uri} Finished {result.Finished.ToLoggerDateTimeString()}");
                    if (await HandleResponse(response))
                    {
                        TResult output = await HandleContent<TResult>(response);
                        result.Data = output;
                    }
                }
                catch (OperationCanceledException oce)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"OperationCanceledException on PutAsync {uri}", oce);
                    result.IsCancelled = true;
                }
                catch (ApiResult ar)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"ApiResult on PutAsync {uri}", ar);
                    result.ApiResultError = ar;
                    result.LastError = ar;
                }
                catch (ArgumentNullException anex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"ArgumentNullException in PutAsync", anex);
                }
                catch (HttpRequestException hrex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"HttpRequestException on PutAsync {uri}", hrex);
                    result.LastError = hrex;
                }
                catch (Exception ex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"Exception on PutAsync {uri}", ex);
                    result.LastError = ex;
                }
                finally
                {
                    result.IsSend = true;
                    if (activeRequests.ContainsKey(tokenKey))
                    {
                        activeRequests[tokenKey] = null;
                    }
                    if (result != null && !result.Finished.HasValue)
                    {
                        result.Finished = DateTime.Now;
                        debug?.Log(ADebugLevel.Diagnostic, $"PutAsync {uri} Finished {result.Finished.ToLoggerDateTimeString()}");
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Deletes the asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult, TInput>> DeleteAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class
        {
            // Builds the route from input.Data with applyQueryParams false, so values only fill
            // {placeholders}. Example: Uri "/items/{id}" with Data whose DataMember id is 7 gives
            // "/items/7". Any other non-null DataMember values are built into a query string that
            // is then dropped.
            return await DeleteAsync<TResult, TInput>(GetRoute(input.Data, null, null, input.Uri, false));
        }

        /// <summary>
        /// Deletes the request asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="uri">The URI.</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult, TInput>> DeleteAsync<TResult, TInput>(string uri) where TResult : class
        {
            // DELETE never reads or writes the cache. The response carries only the URI until the
            // call returns.
            var result = new ResponseData<TResult, TInput> { Uri = uri };
            if ((connectivity.IsConnected.HasValue && !connectivity.IsConnected.Value))
            {
                result.IsSend = false;
                return result;
            }

            using (var cts = new CancellationTokenSource(milisecCancelAfter)) // timeout
            {
                var tokenKey = String.Empty;
                try
                {
                    tokenKey = $"{GetCacheKey("DELETE", uri, "tmp")}_{cts.Token.GetHashCode()}";
                    result.Started = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"DeleteAsync {uri} Started {result.Started.ToLoggerDateTimeString()}");
                    activeRequests.TryAdd(tokenKey, cts);
                    var client = CreateHttpClient(context);
                    var response = await client.DeleteAsync(uri); // CancellationTokenSource 
                    result.Finished = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"DeleteAsync {uri} Finished {result.Finished.ToLoggerDateTimeString()}");
                    // Only a successful status gets past HandleResponse. Its body is then
                    // deserialized according to the TResult rules in HandleContent.
                    if (await HandleResponse(response))
                    {
                        TResult output = await HandleContent<TResult>(response);
                        result.Data = output;
                    }
                    result.IsSend = response.IsSuccessStatusCode;
                }
                catch (OperationCanceledException oce)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"OperationCanceledException on DeleteAsync {uri}", oce);
                    result.IsCancelled = true;
                }
                catch (ApiResult ar)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"ApiResult on DeleteAsync {uri}", ar);
                    result.ApiResultError = ar;
                    result.LastError = ar;
                }
                catch (ArgumentNullException anex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"ArgumentNullException in DeleteAsync", anex);
                }
                catch (HttpRequestException hrex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"HttpRequestException on DeletetAsync {uri}", hrex);
                    result.LastError = hrex;
                }
                catch (Exception ex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"Exception on DeleteAsync {uri}", ex);
                    result.LastError = ex;
                }
                finally
                {
                    result.IsSend = true;
                    if (activeRequests.ContainsKey(tokenKey))
                    {
                        activeRequests[tokenKey] = null;
                    }
                    if (result != null && !result.Finished.HasValue)
                    {
                        result.Finished = DateTime.Now;
                        debug?.Log(ADebugLevel.Diagnostic, $"DeleteAsync {uri} Finished {result.Finished.ToLoggerDateTimeString()}");
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Patches the asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult, TInput>> PatchAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class
        {
            // Same route rules as POST and PUT: RouteParams fill placeholders or become a query
            // string.
            return await PatchAsync<TResult, TInput>(GetRoute(input.RouteParams, null, null, input.Uri, true), input.Data);
        }

        /// <summary>
        /// Patches the request asynchronous.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="uri">The URI.</param>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult, TInput>> PatchAsync<TResult, TInput>(string uri, TInput input) where TResult : class
        {
            // If exist data in cache, take it from cache
            if (GetFromCache("PATCH", uri, out TResult data) && data != null)
            {
                // PATCH reads the cache keyed by uri alone. A matching PATCH setting with a live
                // entry returns the stored result without contacting the server.
                debug?.Log(ADebugLevel.Diagnostic, $"GetFromCache on PostAsync {uri}");
                return new ResponseData<TResult, TInput>(uri, data, true) { Input = input };
            }

            var result = new ResponseData<TResult, TInput> { Uri = uri, Input = input };
            if ((connectivity.IsConnected.HasValue && !connectivity.IsConnected.Value))
            {
                // When offline, IsSend is set to false, as in POST and PUT.
                result.IsSend = false;
                return result;
            }

            using (var cts = new CancellationTokenSource(milisecCancelAfter)) // timeout
            {
                var tokenKey = String.Empty;

                try
                {
                    // Like the other methods, PATCH registers its timeout source so CancelAll can
                    // cancel it.
                    tokenKey = $"{GetCacheKey("PATCH", uri, "tmp")}_{cts.Token.GetHashCode()}";
                    result.Started = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"PacthAsync {uri} Started {result.Started.ToLoggerDateTimeString()}");
                    activeRequests.TryAdd(tokenKey, cts);
                    var client = CreateHttpClient(context);
                    // Goes through PatchAsJsonAsync, which throws ArgumentException for a null
                    // input. That is not an ArgumentNullException, so the general handler below
                    // stores it in LastError.
                    var response = await PatchAsJsonAsync(client, uri, input); // CancellationTokenSource 

                    result.Finished = DateTime.Now;
                    debug?.Log(ADebugLevel.Diagnostic, $"PacthAsync {uri} Finished {result.Finished.ToLoggerDateTimeString()}");

                    if (await HandleResponse(response))
                    {
                        TResult output = await HandleContent<TResult>(response);
                        // The reply is stored under the PATCH key for this uri when a setting
                        // matches. Later PATCH calls to the same URI are then answered from the
                        // cache.
                        AddOrUpdateCache("PATCH", uri, output);
                        result.Data = output;
                    }
                }
                catch (OperationCanceledException oce)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"OperationCanceledException on PacthAsync {uri}", oce);
                    result.IsCancelled = true;
                }
                catch (ApiResult ar)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"ApiResult on PacthAsync {uri}", ar);
                    result.ApiResultError = ar;
                    result.LastError = ar;
                }
                catch (ArgumentNullException anex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"ArgumentNullException in PacthAsync", anex);
                }
                catch (HttpRequestException hrex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"HttpRequestException on PacthAsync {uri}", hrex);
                    result.LastError = hrex;
                }
                catch (Exception ex)
                {
                    debug?.Log(ADebugLevel.Diagnostic, $"Exception on PacthAsync {uri}", ex);
                    result.LastError = ex;
                }
                finally
                {
                    result.IsSend = true;
                    if (activeRequests.ContainsKey(tokenKey))
                    {
                        activeRequests[tokenKey] = null;
                    }
                    if (result != null && !result.Finished.HasValue)
                    {
                        result.Finished = DateTime.Now;
                        debug?.Log(ADebugLevel.Diagnostic, $"PacthAsync {uri} Finished {result.Finished.ToLoggerDateTimeString()}");
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Creates the HTTP client.
        /// </summary>
        /// <param name="clientInvocationContext">The client invocation context.</param>
        /// <returns></returns>
        protected virtual HttpClient CreateHttpClient(ClientInvocationContext clientInvocationContext = default(ClientInvocationContext))
        {
            // Every request method in this class goes through here, so overriding this one method
            // changes the client used by all of them. A new factory and a new client are made on
            // each call.
            return new HttpClientFactory(config, debug).Create(clientInvocationContext); // debug can be null, so we need it
        }

        /// <summary>
        /// Handles the response.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <returns></returns>
        protected virtual async Task<bool> HandleResponse(HttpResponseMessage response)
        {
            // A null response becomes an HttpRequestException. In the GET methods that exception
            // also triggers CancelAll.
            if (response == null)
            {
                throw new HttpRequestException("Response is undefined.");
            }

            // The body is read before the status is checked, so it can be logged and passed on for
            // both outcomes.
            string content = await GetReturnString(response);
            if (!response.IsSuccessStatusCode)
            {
                debug?.Log(ADebugLevel.Diagnostic, $"RequestUri {response.RequestMessage.RequestUri} StatusCode {response.StatusCode.ToString()} Content {content}");
                // A failed status is reported to App Center crash logging as an InfoException,
                // including the request URI, status and body, before the error is thrown.
                AppCenterManager.LogToCrashes(new InfoException($"RequestUri {response.RequestMessage.RequestUri} StatusCode {response.StatusCode.ToString()} Content {content}"));
                // The helper builds the exception from the response and body. The request methods
                // then sort it by type, for example ApiResult or HttpRequestException.
                throw await new HttpResponseErrorHelper().HandleUnsuccessfullResponseAsync(response, content);
            }

            debug?.Log(ADebugLevel.Diagnostic, $"RequestUri {response.RequestMessage.RequestUri} Response {content}");
            // Always true here, because a failed status has already thrown.
            return response.IsSuccessStatusCode;
        }


        /// <summary>
        /// Handles the response for unauthorized call.
        /// Special issue for client service.
        /// Handles the by server reported exception by 401 HTTP-error-code.
        /// Must to take own implementation of this class, because of errors in HandleResponse().
        /// </summary>
        /// <param name="response">The response.</param>
        protected virtual ApiResult HandleResponseForUnauthorizedCall(HttpResponseMessage response)
        {
            // Builds an authorization fault from a response. The body is read with the
            // deserialization converters registered for AuthorizationResult and
            // ApplicabilityComponentDetails.
            try
            {
                // try to deserialize
                List<JsonConverter> converters = new List<JsonConverter>();
                converters.AddRange(Reflection.GetDeserializeConverters(typeof(AuthorizationResult)));
                converters.AddRange(Reflection.GetDeserializeConverters(typeof(ApplicabilityComponentDetails)));

                // DefaultValueHandling.Ignore is set, and each converter found above is added to
                // these serializer settings.
                var jsonMediaTypeFormatter = new JsonMediaTypeFormatter() { SerializerSettings = new JsonSerializerSettings() { DefaultValueHandling = DefaultValueHandling.Ignore} };
                foreach (var converter in converters)
                { 
                    jsonMediaTypeFormatter.SerializerSettings.Converters.Add(converter);
                }

                // Waits synchronously on the read, because this method is not async.
                var readResult = response.Content.ReadAsAsync<AuthorizationResult>(new List<MediaTypeFormatter>() { jsonMediaTypeFormatter } ).Result;
                if (readResult != null)
                {
                    // A readable body becomes an AuthorizationFault that carries the server's own
                    // authorization result.
                    return new ApiResult(FaultType.AuthorizationFault, readResult);
                }
                
                // When the body deserializes to null, a fixed "unauthorized" result is returned
                // with a reason that says deserialization failed.
                return new ApiResult(FaultType.AuthorizationFault,
                              new ActivityAuthorizationResult
                              {
                                  Status = "unauthorized",
                                  StatusReason = "unable-to-deserialize-exception"
                              });
            }
            catch (Exception ex) // Exception has to be catched here, because it is most above the call stack
            {
                // Any exception is logged and null is returned, so callers must handle a null
                // ApiResult.
                debug?.LogAlways(ex, "HandleResponseForUnauthorizedCall");
                return null;
            }
        }

        /// <summary>
        /// Handles the content.
        /// </summary>
        /// <typeparam name="TOutput"></typeparam>
        /// <param name="response">The response.</param>
        /// <returns></returns>
        protected virtual async Task<TOutput> HandleContent<TOutput>(HttpResponseMessage response) where TOutput : class
        {
            // The content handling is picked by exact type equality, so a subclass of one of these
            // special result types falls through to normal JSON deserialization.
            if (typeof(TOutput) == typeof(StatusCodeResult))
            {
                string content = await this.GetReturnString(response);
                // Returns the status code and the raw body text without parsing.
                return new StatusCodeResult { StatusCode = response.StatusCode, Content = content } as TOutput;
            }

            if (typeof(TOutput) == typeof(CommandResult))
            {
                // Runs on a thread-pool task and reads the body synchronously as an untyped
                // object. A JSON object is converted to CommandResult. Any other value is stored
                // through ToString as the Id. Example: a body of 123 gives Id "123", and a null
                // body gives an empty Id.
                return await Task<TOutput>.Factory.StartNew(() =>
                {
                    object content = response.Content.ReadAsAsync<object>().Result;
                    if (content is JObject t)
                    {
                        return t.ToObject<TOutput>();
                    }

                    return new CommandResult() { Id = content?.ToString() ?? string.Empty, CreatedRecordStatus = string.Empty } as TOutput;
                });
            }

            if (typeof(TOutput) == typeof(DownloadResult))
            {
                // Binary downloads keep the raw bytes together with the status code.
                byte[] byteArray = await response.Content.ReadAsByteArrayAsync();
                return new DownloadResult { StatusCode = response.StatusCode, Content = byteArray } as TOutput;
            }

            // Converters are looked up by reflection for the target type. Only when there are some
            // is a formatter built that uses them.
            List<JsonConverter> converters = Reflection.GetDeserializeConverters(typeof(TOutput));
            if (converters != null && converters.Count > 0)
            {
                var formatter = new JsonMediaTypeFormatter() { SerializerSettings = new JsonSerializerSettings() { DefaultValueHandling = DefaultValueHandling.Ignore } };
                foreach (var converter in converters)
                {
                    formatter.SerializerSettings.Converters.Add(converter);
                }
                // Deserializes through ReadAsAsync with only this formatter, so the converters
                // apply to the whole object graph.
                return await response.Content.ReadAsAsync<TOutput>(new[] { formatter });
            }

            // Without converters, the body is streamed through GetReturnObject, which checks the
            // status again.
            return await GetReturnObject<TOutput>(response);
        }


        /// <summary>
        /// Gets the route.
        /// </summary>
        /// <param name="queryParams">The query parameters.</param>
        /// <param name="paging">The paging.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="route">The route.</param>
        /// <param name="applyQueryParams">The apply query parameters.</param>
        /// <returns></returns>
        protected virtual string GetRoute(object queryParams, Paging paging, Sorting sorting, string route, bool applyQueryParams)
        {
            // Short form without include or exclude lists; it is used by POST, PUT, PATCH and
            // DELETE.
            return GetRoute(queryParams, paging, sorting, route, null, null, applyQueryParams);
        }

        /// <summary>
        /// Gets the route.
        /// </summary>
        /// <param name="queryParams">The query parameters.</param>
        /// <param name="paging">The paging.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="route">The route.</param>
        /// <param name="include">The include.</param>
        /// <param name="exclude">The exclude.</param>
        /// <param name="applyQueryParams">The apply query parameters.</param>
        /// <returns></returns>
        protected virtual string GetRoute(object queryParams, Paging paging, Sorting sorting, string route, IncludeFields include, ExcludeFields exclude, bool applyQueryParams)
        {
            // Works through four cases in order: a string parameter, a dictionary with
            // placeholders, a dictionary without placeholders, and everything else. Paging,
            // sorting, include and exclude affect only the last case.
            var myRoute = route;
            string queryString = string.Empty;

            if (paging == null)
            {
                // With no paging given, page 1 and size 10 are assumed. GetRouteValues leaves both
                // out of the query.
                paging = new Paging { PageNumber = 1, PageSize = 10 };
            }
            else
            {
                // Zero values are replaced in the caller's own Paging object, so the caller sees
                // the defaults afterwards.
                if (paging.PageSize == 0) paging.PageSize = 10;
                if (paging.PageNumber == 0) paging.PageNumber = 1;
            }

            // Case 1: the first {...} placeholder is replaced by the trimmed, URI-escaped string.
            // Example: "/items/{id}" with " a b " gives "/items/a%20b". Replace changes every
            // occurrence of that exact placeholder text.
            if (queryParams is string && !string.IsNullOrWhiteSpace(queryParams.ToString()) && route.Contains("{") && route.Contains("}"))
            {
                int i = route.IndexOf('{');
                myRoute = route.Replace(route.Substring(i, (route.IndexOf("}", StringComparison.Ordinal) - i) + 1), Uri.EscapeDataString(queryParams.ToString().Trim()));
            }
            else
            {
                if (queryParams is Dictionary<string, string> queryParamsDictionary && route.Contains("{") && route.Contains("}"))
                {
                    // Case 2: each key that has a matching {key} placeholder is replaced with its
                    // value, unescaped. Keys without a placeholder are dropped.
                    myRoute = queryParamsDictionary.Where(queryParam => route.Contains("{" + queryParam.Key + "}")).Aggregate<KeyValuePair<string, string>, string>(myRoute, (current, queryParam) => current.Replace("{" + queryParam.Key + "}", queryParam.Value));
                }
                else
                {
                    if (queryParams is Dictionary<string, string> parameters && parameters.Count > 0 && !route.Contains("{") && !route.Contains("}"))
                    {
                        // Case 3: entries are appended unescaped, with "?" before the entry whose
                        // key equals the first key and "&" before the others. Example: a=1, b=2 on
                        // "/x" gives "/x?a=1&b=2". applyQueryParams is not consulted in this case.
                        myRoute = parameters.Aggregate(myRoute, (r, item) => r + (item.Key == parameters.ElementAt(0).Key ? "?" : "&") + item.Key + "=" + item.Value);
                    }
                    else
                    {
                        // Case 4: values come from the object's DataMember properties plus paging
                        // and sorting. Example: "/items" with page 2, size 10 and SortBy "name"
                        // yields page-number=2 and sort-by=name in the query string.
                        var keyValues = GetRouteValues(queryParams, sorting, paging.PageSize, paging.PageNumber);
                        if (keyValues != null)
                        {
                            foreach (var keyValue in keyValues)
                            {
                                // The key is used exactly as given, both for the placeholder check
                                // and in the query string.
                                var key = keyValue.Key; //Encode Key is not done, because it was changed by Human inline in software and this is not a desirable manner
                                if (keyValue.Value != null)
                                {
                                    // Values become text through ToString, so a bool becomes
                                    // "True" or "False" and an enum becomes its member name.
                                    var value = keyValue.Value.ToString();
                                    // Values that have a matching placeholder go into the path and
                                    // do not also appear in the query string.
                                    if (myRoute.Contains("{" + key + "}"))
                                    {
                                        myRoute = myRoute.Replace("{" + key + "}", value);
                                    }
                                    else
                                    {
                                        // Each pair ends in "&"; the final "&" is trimmed when the
                                        // query is attached below.
                                        queryString += $"{key}={value}&";
                                    }
                                }
                            }
                        }

                        if (exclude != null && exclude.Trim != null && exclude.Trim.Any())
                        {
                            // Excluded fields are joined with commas. Example: Trim ["a","b"] adds
                            // "trim=a,b".
                            var aggregated = exclude.Trim.Aggregate(string.Empty, (current, fieldname) => current + fieldname + ",");
                            queryString += $"trim={aggregated.TrimEnd(',')}&";
                        }

                        if (include != null && include.Include != null && include.Include.Any())
                        {
                            // Included fields use the same comma form, under the key "include".
                            var aggregated = include.Include.Aggregate(string.Empty, (current, fieldname) => current + fieldname + ",");
                            queryString += $"include={aggregated.TrimEnd(',')}&";
                        }

                        // When applyQueryParams is false (the DELETE route), the assembled query
                        // string is dropped and only placeholder substitution remains.
                        if (!string.IsNullOrEmpty(queryString) & applyQueryParams)
                        {
                            myRoute = myRoute + "?" + queryString.TrimEnd('&');
                        }
                    }
                }
            }

            return myRoute;
        }

        /// <summary>
        /// Gets the route values.
        /// </summary>
        /// <param name="queryParams">The query parameters.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <returns></returns>
        protected virtual IEnumerable<KeyValuePair<string, object>> GetRouteValues(object queryParams, Sorting sorting, int pageSize, int pageNumber)
        {
            // Collects the name/value pairs that GetRoute places into {placeholders} or the query
            // string. Page 1 and size 10 are treated as defaults and leave no entry.
            IDictionary<string, object> output = new Dictionary<string, object>();

            if (pageNumber > 1)
            {
                output.Add("page-number", pageNumber);
            }

            if (pageSize != 10)
            {
                output.Add("page-size", pageSize);
            }

            if (queryParams != null && !(queryParams is string))
            {
                // Reflects over the object's properties; only those marked [DataMember] with a
                // non-null value contribute.
                foreach (var queryParam in queryParams.GetType().GetRuntimeProperties())
                {
                    object value = queryParam.GetValue(queryParams, null);
                    if (value == null)
                    {
                        continue;
                    }

                    string name = queryParam.Name;

                    // Set the name to the datamember name if set
                    if (!queryParam.GetCustomAttributes(typeof(DataMemberAttribute), true).Any())
                    {
                        // A property without a DataMember attribute is skipped even when it has a
                        // value.
                        continue;
                    }

                    // A Name set on DataMember replaces the property name as the key. Example:
                    // [DataMember(Name = "status-code")] on StatusCode gives the key
                    // "status-code".
                    if (queryParam.GetCustomAttributes(typeof(DataMemberAttribute), true).First() is DataMemberAttribute attributeOfDataMember && !string.IsNullOrEmpty(attributeOfDataMember.Name))
                    {
                        name = attributeOfDataMember.Name;
                    }

                    if (value is IList<string> values)
                    {
                        // An empty string list adds nothing, so the query never contains an empty
                        // key=.
                        if (!values.Any())
                        {
                            continue;
                        }

                        var temp = values.Aggregate(string.Empty, (current, item) => current + item + ",");
                        // The list is joined with commas and the final comma is cut. Example:
                        // ["a","b"] gives "a,b".
                        output.Add(name, temp.Substring(0, temp.Length - 1));
                    }
                    else if (value is DateTime)
                    {
                        // Dates are sent as year-month-day only; the time of day is dropped.
                        output.Add(name, ((DateTime)value).ToString("yyyy-MM-dd"));
                    }
                    else
                    {
                        output.Add(name, value);
                    }
                }
            }

            if (sorting != null)
            {
                if (!string.IsNullOrEmpty(sorting.SortOrder))
                {
                    // Sorting keys are added last, and only when non-empty. Add throws if a
                    // DataMember name already used "sort-order" or "sort-by".
                    output.Add("sort-order", sorting.SortOrder);
                }

                if (!string.IsNullOrEmpty(sorting.SortBy))
                {
                    output.Add("sort-by", sorting.SortBy);
                }
            }

            return output;
        }


        /// <summary>
        /// Plain byte download: it has no cache, no connectivity check, no timeout source and no
        /// entry in the active-request table.
        /// </summary>
        public virtual async Task<ResponseData<byte[]>> GetByteArrayAsync(string path)
        {
            var output = new ResponseData<byte[]>(path);

            try
            {
                if (string.IsNullOrWhiteSpace(path))
                {
                    // A blank path returns an empty response with no error set. The finally block
                    // still logs a Finished line.
                    return output;
                }

                debug?.Log(ADebugLevel.Diagnostic, $"GetByteArrayAsync {path} Started {DateTime.Now.ToLoggerDateTimeString()}");

                var client = CreateHttpClient(context);
                // HttpClient.GetByteArrayAsync throws on a failed status, so HTTP errors land in
                // the catch below along with transport errors.
                output.Data = await client.GetByteArrayAsync(path);

                return output;
            }
            catch (Exception ex)
            {
                // Every failure is logged unconditionally with LogAlways and stored as LastError;
                // nothing is thrown to the caller.
                debug?.LogAlways(ex);
                output.LastError = ex;
            }
            finally
            {
                debug?.Log(ADebugLevel.Diagnostic, $"GetByteArrayAsync {path} Finished {DateTime.Now.ToLoggerDateTimeString()}");
            }

            return output;
        }


        /// <summary>
        /// Implements the dispose of IDisposable.
        /// </summary>    
        public void Dispose()
        {
          
        }

        /// <summary>
        /// Patches as json asynchronous.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="client">The client.</param>
        /// <param name="requestUri">The request URI.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected virtual Task<HttpResponseMessage> PatchAsJsonAsync<T>(HttpClient client, string requestUri, T value)
        {
            // Each check throws ArgumentException, not ArgumentNullException. PatchAsync therefore
            // reports these through its general Exception handler.
            if (client == null)
            {
                throw new ArgumentException("Client cannot be null.");
            }

            if (string.IsNullOrEmpty(requestUri))
            {
                throw new ArgumentException("Request URI cannot be whitespace, empty or null.");
            }

            if (value == null)
            {
                throw new ArgumentException("Value cannot be null.");
            }

            // The body is serialized with a default JsonMediaTypeFormatter and sent as a
            // hand-built PATCH request through SendAsync.
            var content = new ObjectContent<T>(value, new JsonMediaTypeFormatter());
            var httpRequestMessage = new HttpRequestMessage(new HttpMethod("PATCH"), requestUri) { Content = content };
            // The task is returned without awaiting, so transport exceptions surface at the
            // caller's await inside PatchAsync's try block.
            var response = client.SendAsync(httpRequestMessage);

            return response;
        }

        /// <summary>
        /// Uploads the specified input.
        /// </summary>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="uri">The URI.</param>
        /// <param name="input">The input.</param>
        /// <param name="clientInvocationContext">The client invocation context.</param>
        /// <returns></returns>
        public async Task<ResponseData<TResult>> Upload<TResult>(string uri, UploadDocumentCommand input, ClientInvocationContext clientInvocationContext = null) where TResult : class
        {
            // The response is created without a URI. Any failure below is stored on it rather than
            // thrown.
            ResponseData<TResult> output = new ResponseData<TResult>() ;

            try
            {
                // A context passed by the caller takes precedence over the instance context, and
                // only for this upload.
                var client = CreateHttpClient(clientInvocationContext ?? context);
                var command = input as UploadDocumentCommand;
                var uploadContent = new MultipartFormDataContent();

                // The command's stream is sent as one multipart part. The form field name is
                // FilingPurpose and FilingCaseNumber joined by a colon, and the file name is Name.
                var content = new StreamContent(command.ContentStream);
                uploadContent.Add(content, command.FilingPurpose + ":" + command.FilingCaseNumber, command.Name);
                HttpResponseMessage response = await client.PostAsync(uri, uploadContent);

                // Upload checks the status itself instead of going through HandleResponse, so no
                // App Center entry is written for a failed upload.
                if (response.IsSuccessStatusCode)
                {
                    string content2 = await GetReturnString(response);
                    debug?.Log(ADebugLevel.Diagnostic, $"RequestUri {response.RequestMessage.RequestUri} Response {content2}");
                    if (typeof(TResult) != typeof(StatusCodeResult))
                    {
                        // The second read works because ReadAsStringAsync above has buffered the
                        // content. ReadAsAsync uses the default formatters, without the converters
                        // HandleContent would add.
                        TResult result = await response.Content.ReadAsAsync<TResult>();
                        output.Data = result;
                    }
                    else
                    {
                        // For StatusCodeResult, only the raw body is stored, in Output; Data stays
                        // unset.
                        output.Output = content2;
                    }
                }
                else
                {
                    string content2 = await GetReturnString(response);
                    debug?.Log(ADebugLevel.Diagnostic, $"RequestUri {response.RequestMessage.RequestUri} StatusCode {response.StatusCode.ToString()} Content {content2}");
                    // The thrown error is caught by this method's own handler and ends up in
                    // LastError, so callers never see an exception.
                    throw await new HttpResponseErrorHelper().HandleUnsuccessfullResponseAsync(response, content2);
                }
            }
            catch (Exception ex)
            {
                debug?.LogAlways(ex);
                output.LastError = ex;
            }

            return output;
        }



        #endregion

    }
}
