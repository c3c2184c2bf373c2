/*
 * Sends REST calls through RequestService and builds the ClientInvocationContext each call
 * carries. A context starts from the configured endpoint and culture. It then takes
 * caller-supplied overrides, then the access token and codes saved by the Store methods, then the
 * signed-in user from the session, so later layers win. Some methods reuse one shared
 * RequestService and set its Context just before the request; the generic GetAsync overloads and
 * Upload create and dispose their own instance per call. The RequestData overload of PostAsync can
 * show an authorization dialog and repeats the request while the response asks for authorization.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.ContentAPI.DataContracts.Models;

namespace BelneTo.DEM.Core.Services
{
    public class ApiClient : IApiClient
    {
        /// <summary>
        /// Shared instance used by the non-disposing methods; it is built in the constructor and
        /// replaced by InitializeAsync, and each method using it assigns its Context immediately
        /// before the request.
        /// </summary>
        protected RequestService service;
        protected readonly IApplicationProvider applicationProvider;

        /// <summary>
        /// Gets a reference to the current application.
        /// </summary>
        protected virtual IApplication CurrentApplication => applicationProvider.Current;

        #region Fields        
        protected readonly IConfiguration configuration = null;
        protected readonly IDebugService debug = null;
        protected readonly ICache cache = null;
        protected readonly IConnectivity connectivity = null;
        /// <summary>
        /// Values saved by the Store methods are not sent on their own; they are copied into every
        /// context GetInvocationContext builds afterwards, so a stored value applies to all later
        /// requests until replaced.
        /// </summary>
        protected string headerAccessToken = null;
        protected string headerAuthorizationCode = null;
        protected string headerChallengeCode = null;
        protected string headerAuthorizationTokenId = null;
        #endregion

        #region Constructors and Destructors
        public ApiClient(IConfiguration configuration, ICache cache, IConnectivity connectivity, IDebugService debug, IApplicationProvider applicationProvider)
        {
            var sw = Stopwatch.StartNew();
            // Every dependency except debug is checked for null; debug may be null and is passed
            // on as is.
            this.applicationProvider = Guard.ArgumentNotNull(applicationProvider, nameof(applicationProvider));
            this.configuration = Guard.ArgumentNotNull(configuration, nameof(configuration));
            this.cache = Guard.ArgumentNotNull(cache, nameof(cache));
            this.connectivity = Guard.ArgumentNotNull(connectivity, nameof(connectivity));
            this.debug = debug;

            // The initial context is built with an explicit null session, so no ISessionState is
            // resolved here and CustomerId stays unset. GetInvocationContext is virtual, so an
            // override in a derived class runs here before that class's own constructor body.
            service = new RequestService(this.configuration, cache, this.debug, GetInvocationContext(null, null), this.connectivity);
            sw.Stop();
            Debug.WriteLine($"\r\nStopWatch ************** ApiClient-{sw.ElapsedMilliseconds} **************");
        }
        #endregion

        #region IRequestService implementation.
        /// <summary>
        /// Saves the authorization token.
        /// </summary>
        /// <param name="token">Application access tolen.</param>
        public virtual void StoreApplicationAccessToken(string token)
        {
            headerAccessToken = token;
        }

        /// <summary>
        /// Saves the application challenge code.
        /// </summary>
        /// <param name="code">Challenge code.</param>
        protected virtual void StoreApplicationChallengeCode(string code)
        {
            headerChallengeCode = code;
        }

        /// <summary>
        /// Saves the application authorization code.
        /// </summary>
        /// <param name="code">Authorization code.</param>
        protected virtual void StoreApplicationAuthorizationCode(string code)
        {
            headerAuthorizationCode = code;
        }

        /// <summary>
        /// Saves the application user tokenId from login.
        /// </summary>
        /// <param name="tokenId">Application access tolen.</param>
        public virtual void StoreApplicationTokenId(string tokenId)
        {
            headerAuthorizationTokenId = tokenId;
        }

        /// <summary>
        /// Binds to the one-parameter overload below, because C# prefers a candidate that needs no
        /// default arguments, so this path looks up the session and can set CustomerId.
        /// </summary>
        public virtual ClientInvocationContext GetInvocationContext()
        {
            return GetInvocationContext(null);
        }

        public virtual ClientInvocationContext GetInvocationContext(IDictionary<string, string> options = null)
        {
            // The current application must implement IContainerProvider, otherwise the cast throws
            // InvalidCastException.
            return GetInvocationContext(options, ((IContainerProvider)CurrentApplication).ResolveService<ISessionState>());
        }

        /// <summary>
        /// Layers are applied in a fixed order: configuration defaults, then options, then stored
        /// header values, then the session user, so each layer overwrites the ones before it.
        /// </summary>
        public virtual ClientInvocationContext GetInvocationContext(IDictionary<string, string> options = null, ISessionState session = null)
        {
            var requestContext = new ClientInvocationContext
            {
                APIUrl = configuration?.FactoryConfig_API_Endpoint,
                PreferredClientCulture = configuration?.FactoryConfig_API_ClientCulture
            };

            // Options let a caller replace any default, for example options["APIUrl"] replaces the
            // configured endpoint for this one context.
            if (options is object)
            {
                // Only public instance string properties with both a getter and a setter can be
                // overridden; keys must equal property names under the dictionary's own comparer,
                // and a null value in the dictionary sets the property to null.
                var requestContextProps = from t in requestContext.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                                          where t.CanRead && t.CanWrite
                                          where t.PropertyType == typeof(string)
                                          select t;
                foreach (var property in requestContextProps)
                {
                    // support optional request headers values that will override default ones
                    if (options.ContainsKey(property.Name))
                    {
                        var headerValue = options[property.Name];
                        property.SetValue(requestContext, headerValue);
                    }
                }
            }

            // The access token is applied only when it has visible characters, while the three
            // codes below are applied whenever they are non-null, so an empty stored code still
            // overwrites the context value. Because this runs after the options loop, a stored
            // value beats an options entry for the same property.
            if (!string.IsNullOrWhiteSpace(headerAccessToken))
            {
                requestContext.ApplicationAccessToken = headerAccessToken;
            }

            if (headerAuthorizationCode is object)
            {
                requestContext.AuthenticationCode = headerAuthorizationCode;
            }

            if (headerChallengeCode is object)
            {
                requestContext.ChallengeCode = headerChallengeCode;
            }

            if (headerAuthorizationTokenId is object)
            {
                requestContext.TokenId = headerAuthorizationTokenId;
            }

            // With no session, or a blank UserId, CustomerId keeps whatever the options set.
            if (!string.IsNullOrWhiteSpace(session?.UserId))
            {
                requestContext.CustomerId = session?.UserId;
            }

            return requestContext;
        }
        #endregion

        #region ICoreService Implementation

        public virtual async Task<bool> InitializeAsync()
        {
            var sw = Stopwatch.StartNew();

            // Replaces the shared service with one built from a session-less context; the awaited
            // Task.FromResult completes at once, and the result is true because the field was just
            // assigned.
            service = new RequestService(configuration, cache, debug, GetInvocationContext(null, null), connectivity);
            sw.Stop();
            Debug.WriteLine($"\r\nStopWatch ************** ApiClient->InitializeAsync {sw.ElapsedMilliseconds} **************");
            return await Task.FromResult(service != null);
        }
        #endregion

        #region IApiClient Implementation

        public virtual async Task<ResponseData<TResult>> GetAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class
        {
            // A separate RequestService per call, disposed when the request finishes, so this
            // overload never touches the shared service's Context; it is built with a session-less
            // context and then given the request's own context or a fresh session-aware one.
            using (RequestService rs = new RequestService(configuration, cache, debug, GetInvocationContext(null, null), connectivity))
            {
                rs.Context = input.Context ?? GetInvocationContext();
                return await rs.GetAsync<TResult, TInput>(input);
            }
        }

        public virtual async Task<ResponseData<TResult>> GetAsync<TResult>(string uri, bool refresh = false) where TResult : class
        {
            using (RequestService rs = new RequestService(configuration, cache, debug, GetInvocationContext(null, null), connectivity))
            {
                rs.Context = GetInvocationContext();
                return await rs.GetAsync<TResult>(uri, refresh);
            }
        }

        public virtual async Task<ResponseData<TResult>> Upload<TResult>(string uri, UploadDocumentCommand input, ClientInvocationContext context = null) where TResult : class
        {
            // The caller's context, when given, goes straight into the constructor; otherwise a
            // fresh session-aware context is used.
            using (RequestService rs = new RequestService(configuration, cache, debug, context ?? GetInvocationContext(), connectivity))
            {
                return await rs.Upload<TResult>(uri, input);
            }
        }

        /// <summary>
        /// Unlike the generic GetAsync overloads, this one uses the shared service.
        /// </summary>
        public virtual async Task<ResponseData> GetAsync(string uri, bool refresh = false)
        {
            service.Context = GetInvocationContext();
            return await service.GetAsync(uri, refresh);
        }

        /// <summary>
        /// The context is input.Context when the caller set one, so the authorization code written
        /// below lands on the caller's object.
        /// </summary>
        public virtual async Task<ResponseData<TResult, TInput>> PostAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class
        {
            var context = input.Context ?? GetInvocationContext();
            string code = string.Empty;
            // A non-blank AuthorizationRequestType means the user must authorize before sending;
            // the dialog result supplies the code and its kind for the context.
            if (!string.IsNullOrWhiteSpace(input.AuthorizationRequestType))
            {
                // Display authorization window
                var dlgResult = await CurrentApplication.Device.DisplayAuthorizeDialogAsync(input.AuthorizationRequestType, input.AuthorizationInput);
                // A null or unsuccessful dialog result ends the call without any request,
                // returning a response flagged as canceled that carries the dialog's error
                // message.
                if (dlgResult == null || !dlgResult.IsSuccessfully)
                {
                    return new ResponseData<TResult, TInput>(input.Uri)
                    {
                        IsAuthorizationCanceled = true,
                        LastError = new CoreException(dlgResult?.ErrorMessage ?? "AuthorizeDialogResult is null")
                    };
                }

                code = dlgResult.Value;
                context.AuthorizationType = dlgResult.Kind;
                context.AuthenticationCode = code;
            }

            service.Context = context;
            var output = await service.PostAsync<TResult, TInput>(input);

            // The code is cleared on the same context object after the request, so a caller
            // reusing input.Context does not send it again.
            if (!string.IsNullOrWhiteSpace(code))
            {
                // prevent wrong execution and forwarding in case the RequestService component is used independently
                context.AuthenticationCode = string.Empty;
                context.AuthorizationType = string.Empty;
            }

            // When the response asks for authorization, its request type is copied onto input and
            // the whole method runs again with a new dialog; this repeats until a response no
            // longer needs authorization or a dialog fails.
            if (output.NeedAuthorization())
            {
                input.AuthorizationRequestType = output.AuthorizationRequestType;

                // Retry call
                return await PostAsync<TResult, TInput>(input);
            }
            return output;
        }

        public virtual async Task<ResponseData<TResult, TInput>> PostAsync<TResult, TInput>(string uri, TInput input) where TResult : class
        {
            service.Context = GetInvocationContext();
            return await service.PostAsync<TResult, TInput>(uri, input);
        }

        /// <summary>
        /// The RequestData overloads of Put, Delete and Patch prefer input.Context, while the uri
        /// overloads always build a fresh session-aware context; none of them show the
        /// authorization dialog.
        /// </summary>
        public virtual async Task<ResponseData<TResult, TInput>> PutAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class
        {
            service.Context = input.Context ?? GetInvocationContext();
            return await service.PutAsync<TResult, TInput>(input);
        }

        public virtual async Task<ResponseData<TResult, TInput>> PutAsync<TResult, TInput>(string uri, TInput input) where TResult : class
        {
            service.Context = GetInvocationContext();
            return await service.PutAsync<TResult, TInput>(uri, input);
        }

        public virtual async Task<ResponseData<TResult, TInput>> DeleteAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class
        {
            service.Context = input.Context ?? GetInvocationContext();
            return await service.DeleteAsync<TResult, TInput>(input);
        }

        public virtual async Task<ResponseData<TResult, TInput>> DeleteAsync<TResult, TInput>(string uri) where TResult : class
        {
            service.Context = GetInvocationContext();
            return await service.DeleteAsync<TResult, TInput>(uri);
        }

        public virtual async Task<ResponseData<TResult, TInput>> PatchAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class
        {
            service.Context = input.Context ?? GetInvocationContext();
            return await service.PatchAsync<TResult, TInput>(input);
        }

        public virtual async Task<ResponseData<TResult, TInput>> PatchAsync<TResult, TInput>(string uri, TInput input) where TResult : class
        {
            service.Context = GetInvocationContext();
            return await service.PatchAsync<TResult, TInput>(uri, input);
        }

        /// <summary>
        /// Uses the shared service with a fresh session-aware context.
        /// </summary>
        public virtual async Task<ResponseData<byte[]>> GetByteArrayAsync(string uri)
        {
            service.Context = GetInvocationContext();
            return await service.GetByteArrayAsync(uri);
        }
        #endregion
    }
}
