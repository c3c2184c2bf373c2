using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.Common.Exceptions;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Base abstraction for platform specific user interaction
    /// </summary>
    /// <seealso cref="BelneTo.DEM.Core.IApplicationService" />
    public interface IDeviceService : IApplicationService
    {
        /// <summary>
        /// Central handling for exceptions that reach the UI.
        /// </summary>
        Task HandleExceptionAsync(Exception ex);
        void Log(string logText);
        Task DisplayMessageAsync(string message, string title = null, string okText = null);
        /// <summary>
        /// True when the user confirms.
        /// </summary>
        Task<bool> DisplayConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);

        /// <summary>
        /// Shows a popup menu; options may be null.
        /// </summary>
        void DisplayMenu(System.Collections.Generic.IList<MenuItem> menuItems, PoupMenuOptions options = null);

        /// <summary>
        /// return user input string
        /// </summary>
        /// <returns>string item1 and flag for correct input item2</returns>
        Task<Tuple<bool, string>> DisplayPromptAsync(string title, string placeholder, string message, System.Func<string, bool> OnChange = null);

        /// <summary>
        /// Display toast
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="dismissSec">in sec </param>
        /// <returns></returns>
        Task<bool> DisplayToastAsync(string message, int dismissSec = 0);

        /// <summary>
        /// call loadingTask an display loader
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="loadingTask">task</param>
        /// <param name="loadingText">xx</param>
        /// <param name="onFinally">task called on finnaly state</param>
        Task<TResult> SetLoadingAsync<TResult>(Func<Task<TResult>> loadingTask, string loadingText = null, Task onFinally = null);

        /// <summary>
        /// Gets the open state of the flyout menu when the xaml MultiPage uses MasterDetailPage
        /// </summary>
        bool MenuOpen { get; set; }

        /// <summary>
        /// Opens web uri
        /// </summary>
        /// <param name="uri"></param>
        void OpenDeviceUri(Uri uri);

        /// <summary>
        /// Shows the errors of a failed API result; the parameter is named exception but is an
        /// ApiResult.
        /// </summary>
        Task<bool> DisplayApiErrorsAsync(ApiResult exception);

        /// <summary>
        /// Display infomation about opened modal window
        /// </summary>
        /// <returns>true if window displayed</returns>
        Task<bool> DisplayModalAsync<TPageViewModel>() where TPageViewModel : IPageViewmModel;
         /// <summary>
         /// Overloads open a modal by URI or by view model type; the URI form carries no extra
         /// parameters.
         /// </summary>
         Task<bool> DisplayModalAsync(Uri uri);
         Task<bool> DisplayModalAsync(Type viewmModelType, NavigationParameters navigationParameters = null);


        /// <summary>
        /// Waits for the modal to close and returns its result as TResult.
        /// </summary>
        Task<TResult> DisplayModalAsync<TPageViewModel, TResult>() where TPageViewModel : IPageViewmModel;

        Task<TResult> DisplayModalAsync<TResult>(Uri uri);
        Task<TResult> DisplayModalAsync<TResult>(Type viewmModelType, NavigationParameters navigationParameters = null);
       
        /// <summary>
        /// Show msisdn authorization dialog
        /// </summary>
        /// <param name="authorizationRequestType"></param>
        /// <param name="inputString">dynamic input in dialog mostly from AuthorizationRequest.MessageSettings </param>
        /// <returns></returns>
        Task<AuthorizeDialogResult> DisplayAuthorizeDialogAsync(string authorizationRequestType, string inputString = null);

        /// <summary>
        /// Closes the top modal; true if one was closed.
        /// </summary>
        Task<bool> CloseModalAsync();

        /// <summary>
        /// Start asynchronous timer invoking add callBack while timer is not stoped.
        /// Starting new timer with same name will first stop already running one.
        /// All running timers are stopped one level before and one level after current navigation level (same stack).
        /// All other timers are stopped on page/view discard.
        /// UI page auth authorizationRequestype popup
        /// (uses Device.StartTimer)
        /// </summary>
        /// <param name="name">name of timer</param>
        /// <param name="interval">interval in miliseconds</param>
        /// <param name="callBack">callback function called on timer run - on ui thread</param>
        /// <param name="repeat">should timer call callBack function every interval time. If false callback is called one time, after interval time.</param>
        ITimerService StartTimer(string name, TimeSpan interval, Action callBack, bool repeat = true);

        /// <summary>
        /// Platform services resolved by the Xamarin.Forms DependencyService; null when none is
        /// registered.
        /// </summary>
        T GetDependencyService<T>() where T : class;

        /// <summary>
        /// Closes immediatly all modal pages and popups.
        /// </summary>
        void CloseAll();

    }
}
