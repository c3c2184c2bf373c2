/*
 * Gives synchronous string access to Xamarin.Essentials SecureStorage by blocking on its async
 * calls through AsyncHelpers.RunSync; SetString returns true whenever the call does not throw.
 */
using Xamarin.Essentials;

namespace BelneTo.DEM.Core.Services
{
    public class KeyChainHelper : IKeyChain
    {
        public KeyChainHelper()
        {
        }

        public string GetString(string key)
        {
            return AsyncHelpers.RunSync(() => SecureStorage.GetAsync(key));
        }

        public bool SetString(string key, string value)
        {
            AsyncHelpers.RunSync(() => SecureStorage.SetAsync(key, value));
            return true;
        }

    }
}
