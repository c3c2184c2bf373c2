/*
 * Incremental list loading: a writable IsLoadingMore flag, a CanLoadMore check and LoadMoreAsync.
 */
namespace BelneTo.DEM.Core
{
    using System.Threading.Tasks;

    public interface IInfiniteScrollLoader
    {
        bool IsLoadingMore { get; set; }

        bool CanLoadMore { get; }

        Task<bool> LoadMoreAsync();

    }
}
