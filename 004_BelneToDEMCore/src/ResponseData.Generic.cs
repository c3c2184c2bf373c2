/*
 * A typed view over the untyped response. The value stays stored in the base Data and is only cast
 * on read, so the typed and untyped views always share one value.
 */
namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Response whose data is deserialized to TResult.
    /// </summary>
    public class ResponseData<TResult> : ResponseData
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

        public new TResult Data
        {
            // A stored value of another type, or null, reads as default(TResult), e.g. null or 0,
            // instead of throwing.
            get => base.Data is TResult data ? data : default(TResult);
            set => base.Data = value;
        }
    }
}
