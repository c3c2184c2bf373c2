using System;
using BelneTo.Rest.Common.Exceptions;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Outcome of one API call: the data or raw text received, or the error, the API problem or
    /// the authorization the server asks for.
    /// </summary>
    public class ResponseData
    {
        protected ApiResult apiResultError;

        public ResponseData()
        {
        }

        public ResponseData(string uri)
        {
            this.Uri = uri;
        }

        /// <summary>
        /// An answer already at hand, e.g. from the cache.
        /// </summary>
        public ResponseData(string uri, object data, bool fromCache) : this(uri)
        {
            this.Data = data;
            this.FromCache = fromCache;
        }

        public string Uri { get; set; }

        public object Data { get; set; }

        /// <summary>
        /// Raw response text, for calls that do not deserialize.
        /// </summary>
        public string Output { get; set; }

        public DateTime? Started { get; set; }

        public DateTime? Finished { get; set; }

        public bool IsSend { get; set; }

        /// <summary>
        /// True when the data came from the local cache, not from the API.
        /// </summary>
        public bool FromCache { get; set; }

        public bool IsCancelled { get; set; }

        public bool IsAuthorizationCanceled { get; set; }

        public Exception LastError { get; set; }

        /// <summary>
        /// The problem the API answered with; when only LastError was set, an ApiResult there.
        /// </summary>
        public ApiResult ApiResultError
        {
            get => this.apiResultError ?? this.LastError as ApiResult;
            set => this.apiResultError = value;
        }

        /// <summary>
        /// The authorization method the API asks for before it carries out the call, or null.
        /// </summary>
        public string AuthorizationRequestType => this.ApiResultError?.GetActivityAuthorizationType();

        public bool HasData() => this.Data != null;

        public bool HasError() => this.LastError != null;

        public bool HasApiResultError() => this.ApiResultError != null;

        public bool NeedAuthorization() => !string.IsNullOrWhiteSpace(this.AuthorizationRequestType);
    }
}
