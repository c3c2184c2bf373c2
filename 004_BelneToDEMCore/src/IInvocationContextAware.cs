/*
 * Marks a type that carries a readable and settable ClientInvocationContext.
 */
using BelneTo.Rest.Common.Context;

namespace BelneTo.DEM.Core
{
    public interface IInvocationContextAware
    {
        ClientInvocationContext Context { get; set; }
    }
}
