/*
 * Refreshes an object asynchronously and returns a bool result.
 */
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface IRefreshable
    {
        Task<bool> RefreshAsync();
    }
}
