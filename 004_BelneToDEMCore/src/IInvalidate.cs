using System.Collections.Generic;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Mark cache items for unvalidation		
    /// </summary>
    public interface IInvalidate
    {
        /// <summary>
        /// it is up to IInvalidate implementin what type to return
        /// as it is abstraction(with understanding OfflineCacheDataBase-CacheItem)
        /// one issue is not clear: what if flag should be set for the present data
        /// </summary>
        /// <param name="tick">For non-abstract classes: ticks of objekt to unvalidate</param>
        /// <returns>is tick found</returns>
        bool Invalidate(long tick);

        /// <summary>
        /// Mark all given ticks for unvalidation
        /// </summary>
        /// <param name="ticks">for non-abstract classes: all ticks for objekt to unvalidate  </param>
        void InvalidateAll(IEnumerable<long> ticks);
    }
}
