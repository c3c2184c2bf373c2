namespace BelneTo.DEM.Core
{
    using BelneTo.DEM.Core.Models;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Session: registration, login state, current user and session data.
    /// </summary>
    public interface ISessionState : IApplicationService, IApplicationLifecycleAware, IUserData
    {
         /// <summary>
         /// Returns an int result of the registration.
         /// </summary>
         Task<int> RegisterAsync<TRegisterData>(TRegisterData registerData);

        /// <summary>
        /// True is User registered      
        /// </summary>
        /// <returns></returns>
        bool UserIsRegistered { get; }
        
        /// <summary>
        /// true is user is logged in after login
        /// </summary>
        /// <returns></returns>
        bool UserIsLoggedIn { get; }
                                  
        /// <summary>
        /// Id and index of the current user, changed by ChangeCurrentUserAsync.
        /// </summary>
        string UserId { get; }

        int UserIndex { get;  }
        
        /// <summary>
        /// Message of the last failed session call.
        /// </summary>
        string LastErrorMessage { get; }
        AuthenticatedUser User { get; }


        /// <summary>
        /// Switches user by the parameter; true on success.
        /// </summary>
        Task<bool> ChangeCurrentUserAsync(string parametar);
     
        /// <summary>
        /// Return loaded session data for type T
        /// </summary>
        /// <typeparam name="T">key in session data dict</typeparam>
        /// <returns></returns>
        T GetData<T>() where T : class;
        
        /// <summary>
        /// Set data into session(not stored)
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <param name="data">T to store</param>
        /// <returns>bool isActivated</returns>
       Task<bool> SetDataAsync<T>(T data) where T : class;

        /// <summary>
        /// Refresh T session data
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <returns>bool isActivated</returns>
       Task< bool> RefershDataAsync<T>() where T : class;
        
       /// <summary>
       /// Start session
       /// </summary>
       /// <typeparam name="TLoginData"></typeparam>
       /// <param name="loginData"></param>
       /// <returns></returns>
        Task<bool> OpenAsync<TLoginData>(TLoginData loginData);

        /// <summary>
        /// Close(logout) session
        /// </summary>
        /// <returns></returns>
        Task<bool> CloseAsync();

		/// <summary>
		/// Raised with the new state on login or logout.
		/// </summary>
		event EventHandler<bool> UserIsLoggedInChange;
	}
}
