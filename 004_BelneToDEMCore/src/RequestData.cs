using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// One API call: the route, the data to send or to fill the route and query with, and the
    /// paging, sorting and field filters of a list.
    /// </summary>
    public class RequestData<T>
    {
        public RequestData(string uri, T data)
        {
            this.Uri = uri;
            this.Data = data;
        }

        public RequestData(string uri, T data, Paging paging, Sorting sorting) : this(uri, data)
        {
            this.Paging = paging;
            this.Sorting = sorting;
        }

        /// <summary>
        /// Route without the query string; placeholders such as {id} are filled from RouteParams
        /// (POST, PUT, PATCH) or Data (GET, DELETE).
        /// </summary>
        public string Uri { get; set; }

        public T Data { get; set; }

        /// <summary>
        /// A string fills the first placeholder, a dictionary or an object fills the placeholders
        /// of the same name.
        /// </summary>
        public object RouteParams { get; set; }

        public Paging Paging { get; set; }

        public Sorting Sorting { get; set; }

        public IncludeFields Include { get; set; }

        public ExcludeFields Exclude { get; set; }

        /// <summary>
        /// True skips the cache.
        /// </summary>
        public bool? Refresh { get; set; }

        /// <summary>
        /// Null means the client builds the context itself.
        /// </summary>
        public ClientInvocationContext Context { get; set; }

        /// <summary>
        /// When set, the authorization dialog of this type is shown before the call is sent.
        /// </summary>
        public string AuthorizationRequestType { get; set; }

        /// <summary>
        /// Text handed to the authorization dialog, e.g. the counterparty account.
        /// </summary>
        public string AuthorizationInput { get; set; }
    }
}
