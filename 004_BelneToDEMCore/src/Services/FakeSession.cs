/*
 * Acts as a session that is never registered or logged in: every property returns an empty or
 * fixed value, and every operation completes at once without doing any work. All operations return
 * false except SetDataAsync, which returns true, and RegisterAsync, which returns 1010. The only
 * side effects are on the UserIsLoggedInChange event.
 */
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core.Services
{
    public class FakeSession : ISessionState
    {
        public bool UserIsRegistered => false;
        public bool UserIsLoggedIn => false;

        public event EventHandler<bool> UserIsLoggedInChange;

        public string UserId => string.Empty;

        public int UserIndex => 0;

        /// <summary>
        /// Each read creates a new AuthenticatedUser, so two reads never return the same instance.
        /// </summary>
        public AuthenticatedUser User => new AuthenticatedUser();

        public string LastErrorMessage => string.Empty;

        public T GetData<T>() where T : class
        { return default(T); }

        public Task<bool> SetDataAsync<T>(T data) where T : class
        { return Task.FromResult(true); }

        public async Task<bool> LogIn()
        {
            return await Task.FromResult(false);
        }

        public async Task<int> RegisterAsync<TRegisterData>(TRegisterData registerData)
        {
            // Returns 1010 whatever registration data is passed.
            return await Task.FromResult(1010);
        }


        public async Task<bool> OpenAsync<TLoginData>(TLoginData loginData)
        {
            // Tells subscribers that the user is logged out, then reports the login as failed.
            UserIsLoggedInChange?.Invoke(this, false);
            return await Task.FromResult(false);
        }

        public async Task<bool> CloseAsync()
        {
            // Drops all subscribers, so an OpenAsync call after CloseAsync notifies nobody.
            UserIsLoggedInChange = null;
            return await Task.FromResult(false);
        }

        public async Task<bool> ChangeCurrentUserAsync(string parametar)
        {
            return await Task.FromResult(false);
        }

        public async Task<bool> RefershDataAsync<T>() where T : class
        {
            return await Task.FromResult(false);
        }

        public void OnResume() { }

        public void OnSleep() { }

        public Account GetDefaultAccount(string scopeName, List<Account> accounts = null)
        {
            return null;
        }
    }
}
