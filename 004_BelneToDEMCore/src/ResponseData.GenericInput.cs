namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Response that also keeps the input it was sent with.
    /// </summary>
    public class ResponseData<TResult, TInput> : ResponseData<TResult>
    {
        public ResponseData()
        {
        }

        public ResponseData(string uri) : base(uri)
        {
        }

        public ResponseData(string uri, TResult data, bool fromCache) : base(uri, data, fromCache)
        {
        }

        public TInput Input { get; set; }
    }
}
