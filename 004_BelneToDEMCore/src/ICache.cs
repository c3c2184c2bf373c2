/*
 * ICache<TKey> declares tick-based invalidation of one key or many, typed lookup and key checks;
 * ICache fixes keys to strings and adds expiry checks, timed inserts optionally marked protected,
 * and protected lookup.
 */
namespace BelneTo.DEM.Core
{
	public interface ICache : ICache<string>, IApplicationService
	{
		bool IsExpired(string key);

		T AddOrUpdate<T>(string key, T value, System.TimeSpan expireIn, bool isProtected = false) where T : class;

		bool TryGetProtectedValue<T>(string key, out T value) where T : class;
	}

	public interface ICache<TKey>
	{
		bool Invalidate(TKey key, long tick);

		void InvalidateAll(System.Collections.Generic.IDictionary<TKey, long> ticks);

		bool TryGetValue<T>(TKey key, out T value) where T : class;

		bool ContainsKey(TKey key);
	}
}
