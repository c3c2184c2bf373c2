/*
 * IProtectedCache extends ICache<string> with typed Add, AddOrUpdate and Remove by key for
 * reference types only. IProtectedStorage stores, loads, checks and deletes objects by key
 * asynchronously.
 */
namespace BelneTo.DEM.Core
{
    using System.Threading.Tasks;

    public interface IProtectedCache : ICache<string>, IApplicationService
    {
        T Add<T>(string key, T value) where T : class;
        T AddOrUpdate<T>(string key, T value) where T : class;

        bool Remove(string key);
    }

    public interface IProtectedStorage
    {
        Task<bool> DeleteAsync(string key);
        Task<bool> ExistsAsync(string key);
        Task<T> LoadAsync<T>(string key) where T : class;
        Task StoreAsync<T>(string key, T obj) where T : class;
    }

}
