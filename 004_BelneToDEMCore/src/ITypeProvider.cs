/*
 * Exposes a sequence of type descriptions for callers to enumerate.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Core
{
    public interface ITypeProvider
    {
        IEnumerable<ITypeInfo> Types { get; }
    }
}
