/*
 * Stands in for the device service with no UI: every display, modal, prompt and loading method
 * returns false, default or null at once without showing anything. Only MenuOpen,
 * HandleExceptionAsync and Log have effects, which are toggling the drawer and writing to the
 * debug output. Passed-in work and callbacks are never run.
 */
using Acr.UserDialogs;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest;
using BelneTo.Rest.Common.Exceptions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Services
{
    public class FakeDeviceService : IDeviceService
    {
        /// <summary>
        /// Goes straight to DEMApplication.Current.MainPage. It reads false and ignores writes when
        /// that page is not a MasterDetailPage.
        /// </summary>
        public bool MenuOpen { get => (DEMApplication.Current.MainPage as MasterDetailPage)?.IsPresented ?? false; set { if (DEMApplication.Current.MainPage is MasterDetailPage mdp) mdp.IsPresented = value; } }

        public async Task DisplayMessageAsync(string message, string title = null, string okText = null) { await System.Threading.Tasks.Task.FromResult(false); }

        /// <summary>
        /// The message and stack trace are written with no separator between them, and a null
        /// exception is ignored.
        /// </summary>
        public async Task HandleExceptionAsync(Exception ex) { if (ex != null) System.Diagnostics.Debug.WriteLine(ex.Message + ex.StackTrace); await System.Threading.Tasks.Task.FromResult(true); }

        public void Log(string logText) { System.Diagnostics.Debug.WriteLine(logText); }

        public void OpenDeviceUri(Uri uri)
        {

        }

        /// <summary>
        /// The loading task is never invoked and the result is always false.
        /// </summary>
        public Task<bool> SetLoading(Func<Task<bool>> loadingTask, string loadingText = null, Task onFinally = null) { return System.Threading.Tasks.Task.FromResult(false); }

        public async Task DisplayValidationErrors(Exception ex) { await System.Threading.Tasks.Task.FromResult(false); }

        public async Task<bool> DisplayConfirmAsync(string message, string title = null, string okText = null, string cancelText = null) { return await System.Threading.Tasks.Task.FromResult(false); }

        public async Task<bool> DisplayToastAsync(string message, int sec) { return await System.Threading.Tasks.Task.FromResult(false); }

        public async Task<bool> DisplayModalAsync<TPageViewModel>() where TPageViewModel : IPageViewmModel { return await System.Threading.Tasks.Task.FromResult(false); }

        public async Task<bool> CloseModalAsync() { return await System.Threading.Tasks.Task.FromResult(false); }

        public async Task<bool> DisplayModalAsync(Uri uri) { return await System.Threading.Tasks.Task.FromResult(false); }

        public async Task<bool> DisplayModalAsync(Type viewmModelType, NavigationParameters navigationParameters = null) { return await System.Threading.Tasks.Task.FromResult(false); }

        /// <summary>
        /// Returns null, so callers that use the timer directly fail with this fake.
        /// </summary>
        public ITimerService StartTimer(string name, TimeSpan interval, Action callBack, bool repeat = true)
        {
            return null;
        }

        public T GetDependencyService<T>() where T : class => default(T);

        public void DisplayMenu(IList<BelneTo.DEM.Core.Models.MenuItem> menuItems, PoupMenuOptions options = null)
        {

        }

        public Task<Tuple<bool, string>> DisplayPromptAsync(string title, string placeholder, string message, Func<string, bool> OnChange = null) => System.Threading.Tasks.Task.FromResult(new Tuple<bool, string>(false, string.Empty));

        /// <summary>
        /// Neither loadingTask nor onFinally is run or awaited; the caller always receives
        /// default(TResult).
        /// </summary>
        public Task<TResult> SetLoadingAsync<TResult>(Func<Task<TResult>> loadingTask, string loadingText = null, Task onFinally = null) => System.Threading.Tasks.Task.FromResult(default(TResult));

        public Task<bool> DisplayApiErrorsAsync(ApiResult exception) => System.Threading.Tasks.Task.FromResult(false);


        public void CloseAll()
        {

        }

        public Task<TResult> DisplayModalAsync<TPageViewModel, TResult>() where TPageViewModel : IPageViewmModel
        {
            return System.Threading.Tasks.Task.FromResult(default(TResult));
        }

        public Task<TResult> DisplayModalAsync<TResult>(Uri uri)
        {
            return System.Threading.Tasks.Task.FromResult(default(TResult));
        }

        public Task<TResult> DisplayModalAsync<TResult>(Type viewmModelType, NavigationParameters navigationParameters = null)
        {
            return System.Threading.Tasks.Task.FromResult(default(TResult));
        }

        /// <summary>
        /// Returns null, whereas DeviceService returns an error result object for an unresolved
        /// type.
        /// </summary>
        public Task<AuthorizeDialogResult> DisplayAuthorizeDialogAsync(string authorizationRequestType, string inputString = null) => System.Threading.Tasks.Task.FromResult<AuthorizeDialogResult>(null);
    }
}
