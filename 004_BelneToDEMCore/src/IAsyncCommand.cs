/*
 * Declares an awaitable command taking one untyped parameter.
 */
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface IAsyncCommand
    {
        Task ExecuteAsync(object parametar);
    }
}
