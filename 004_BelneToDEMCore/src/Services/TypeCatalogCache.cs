/*
 * Typed cache of TypeCatalog objects; both constructors pass their arguments straight to
 * TypeCache, and only the one with ticks invalidates on creation.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Core.Services
{
    class TypeCatalogCache : TypeCache<TypeCatalog>
    {
        public TypeCatalogCache(string key, string appId, System.Guid guid)
            : base(key, appId, guid)
        {
        }

        public TypeCatalogCache(string key, string appId, System.Guid guid, IEnumerable<long> ticks)
            : base(key, appId, guid, ticks)
        {
        }
    }
}
