/*
 * Shows the app's platform UI through Acr.UserDialogs, Rg popup navigation and
 * Xamarin.Forms/Essentials: toasts, alerts, confirms, prompts, action sheets, popup modals built
 * from view models, a loading overlay, API error alerts, browser and URI launches, and timers.
 * Most user-facing calls first reset the inactivity service, which is looked up from the current
 * application on every access. A modal request resolves a view model type, initializes and starts
 * the view model, pushes its page as a popup and awaits the view model's result. The
 * loadingDialog, alertDialog and isDisplayModalStarted fields are shared by the modal, alert and
 * loading paths.
 */
using Acr.UserDialogs;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;


namespace BelneTo.DEM.Core.Services
{
    /// <summary>
    /// Provide common mobile OS services
    /// </summary>
    public class DeviceService : IDeviceService
    {
        #region Protected members

        /// <summary>
        /// Logger service
        /// </summary>
        protected readonly IDebugService debug;

        /// <summary>
        /// Application provider that provides current application
        /// </summary>
        protected readonly IApplicationProvider applicationProvider;

        /// <summary>
        /// View model locor service
        /// </summary>
        protected readonly Core.IViewModelLocationProvider viewModelLocationProvider;

        /// <summary>
        /// Loading dialog
        /// </summary>
        protected IProgressDialog loadingDialog;

        /// <summary>
        /// Alert dialog
        /// </summary>
        protected IDisposable alertDialog;

        /// <summary>
        /// Inactivity service that tracks applicaiton acivity for logout
        /// </summary>
        protected virtual IInactivityService InActivityService => this.CurrentApplication.ResolveService<IInactivityService>();

        /// <summary>
        /// Current application property, used instead direct use of application,
        /// because some application types have own implementation
        /// which returnes IApplication, and we allway want to have related app (sactually, config) on hand.
        /// Finaly, this way this service can be used in Unit (and UI) tests
        /// </summary>
        protected virtual IApplication CurrentApplication => this.applicationProvider.Current;

        /// <summary>
        /// Internal variable used to prevent consecutive calls to the same method
        /// Used for any method that opens a new page
        /// </summary>
        protected bool isDisplayModalStarted = false;

        #endregion

        #region Construction

        /// <summary>
        /// Construct device service with the specified dependencies
        /// </summary>
        /// <param name="applicationProvider"></param>
        /// <param name="viewModelLocationProvider"></param>
        /// <param name="debug"></param>
        public DeviceService(IApplicationProvider applicationProvider, Core.IViewModelLocationProvider viewModelLocationProvider, IDebugService debug)
        {
            // The dependencies are stored without null checks. debug and viewModelLocationProvider
            // are later used through ?., but applicationProvider is read directly on every
            // CurrentApplication access.
            this.applicationProvider = applicationProvider;
            this.viewModelLocationProvider = viewModelLocationProvider;
            this.debug = debug;
        }
        #endregion

        /// <summary>
        /// Reflects the drawer state only when the main form is a MasterDetailPage. With any other
        /// main form it reads false and ignores writes.
        /// </summary>
        public virtual bool MenuOpen
        {
            get => CurrentApplication.GetMainForm() is MasterDetailPage mdp && mdp.IsPresented;
            set
            {
                if (CurrentApplication.GetMainForm() is MasterDetailPage mdp)
                    mdp.IsPresented = value;
            }
        }

        /// <summary>
        /// Returns true only when a toast was requested. A blank message returns false silently,
        /// and a message sent while the app is in the background is logged and returns false.
        /// </summary>
        public virtual async Task<bool> DisplayToastAsync(string message, int dismissSec = 0)
        {
            bool output = false;

            if (!string.IsNullOrWhiteSpace(message))
            {
                if (!CurrentApplication.IsInBackground)
                {
                    ToastConfig cfg = new ToastConfig(message);
                    // A dismissSec of 0 selects the configured default. For example, dismissSec 3
                    // gives a 3-second toast, and 0 with a configured value of 5 gives 5 seconds.
                    cfg.Duration = new TimeSpan(0, 0, dismissSec != 0 ? dismissSec : this.CurrentApplication.Config.FactoryConfig_Display_Toast_In_Seconds);
                    cfg.Position = ToastPosition.Top;

                    UserDialogs.Instance.Toast(cfg);
                    output = true;
                }
                else this.debug?.LogAlways("DisplayToast.!IsInBackground: " + (message ?? string.Empty));
            }
            // Nothing here is asynchronous, so the result already computed is wrapped in a
            // completed task.
            return await Task.FromResult(output);
        }

        public virtual async Task<bool> DisplayModalAsync(Uri uri)
        {
            // The value is true only when the view model's result is the bool true. Any other
            // result type becomes false.
            return await DisplayModalAsync<bool>(uri);
        }

        /// <summary>
        /// Only the first URI segment is read. Its name selects the registered view model info and
        /// its parameters become the navigation parameters, starting from null. The as cast leaves
        /// the parameters null if the parser returns another type.
        /// </summary>
        public virtual async Task<TResult> DisplayModalAsync<TResult>(Uri uri)
        {
            NavigationUriParser uriParser = new NavigationUriParser();

            NavigationParameters navigationParameters = null;
            var segments = uriParser.GetUriSegments(uri);

            string segment = segments.Dequeue();
            string viewModelName = uriParser.GetSegmentName(segment);
            IViewModelInfo info = this.viewModelLocationProvider.GetInfo(viewModelName);
            navigationParameters = uriParser.GetSegmentParameters(segment, navigationParameters) as NavigationParameters;

            Type viewModelType = info.GetTypeByName();
            return await DisplayModalAsync<TResult>(viewModelType, navigationParameters);
        }

        public virtual async Task<bool> DisplayModalAsync<TPageViewModel>() where TPageViewModel : IPageViewmModel
        {
            // The type-based overloads pass no navigation parameters.
            return await DisplayModalAsync<bool>(typeof(TPageViewModel), null);
        }

        public virtual async Task<TResult> DisplayModalAsync<TPageViewModel, TResult>() where TPageViewModel : IPageViewmModel
        {
            return await DisplayModalAsync<TResult>(typeof(TPageViewModel), null);
        }

        public virtual async Task<bool> DisplayModalAsync(Type viewModelType, NavigationParameters navigationParameters = null)
        {
           return await DisplayModalAsync<bool>(viewModelType, navigationParameters);
        }

        public async Task<TResult> DisplayModalAsync<TResult>(Type viewModelType, NavigationParameters navigationParameters = null)
        {
            // The inactivity timer is reset even when the call is later rejected by the guard
            // below.
            InActivityService?.Reset();

            // Re-entry guard: while a previous call is still setting up or pushing its popup, for
            // example after a double tap, a second call returns default at once.
            if (this.isDisplayModalStarted) return default(TResult);

            this.isDisplayModalStarted = true;

            PageViewModel viewModel;
            try
            {
                viewModel = this.viewModelLocationProvider?.GetViewModel<PageViewModel>(viewModelType);

                // If the view model refuses initialization, the guard is cleared and nothing is
                // shown. StartAsync runs only after a successful initialization.
                if (!await viewModel?.InitializeAsync(navigationParameters))
                {
                    this.isDisplayModalStarted = false;
                    return default(TResult);
                }

                await viewModel?.StartAsync();
            }
            catch
            {
                // The guard is cleared before rethrowing so that one failed view model does not
                // block every later modal.
                this.isDisplayModalStarted = false;
                throw;
            }

            // Only view models implementing IPageViewmModel supply a page. Any other view model
            // falls through to the default result.
            if (viewModel is IPageViewmModel targetVm)
            {
                Page page = targetVm.GetPage();

                // If a popup of the same page type is already on the popup stack, no duplicate is
                // pushed and default is returned.
                if (PopupNavigation.Instance.PopupStack.Count > 0)
                {
                    PopupPage found = PopupNavigation.Instance.PopupStack.Where(p => page.GetType() == p.GetType())?.FirstOrDefault();
                    if (found != null)
                    {
                        this.isDisplayModalStarted = false;
                        return default(TResult);
                    }
                }

                // Only ModalContentPage pages are pushed as popups. Any other page type gives the
                // default result without showing anything.
                if (page is ModalContentPage popupPage)
                {
                    bool animate = true;

                    // The loading overlay is hidden while the popup is visible. The flag records
                    // whether it was showing, so it is re-shown afterwards only in that case.
                    bool loadingHidden = this.loadingDialog != null && this.loadingDialog.IsShowing;
                    if (loadingHidden)
                        this.loadingDialog.Hide();

                    await PopupNavigation.Instance.PushAsync(popupPage, animate);

                    // The guard is released right after the push and before the result is awaited.
                    // A modal requested from inside the open popup is therefore not blocked.
                    this.isDisplayModalStarted = false;

                    object result = await viewModel.GetResultAsync();

                    if (this.loadingDialog != null && loadingHidden)
                        this.loadingDialog.Show();
                    // A result that is not a TResult, including null, becomes default. For
                    // example, a string result requested as bool gives false.
                    return result is TResult temp ? temp : default(TResult);
                }
            }
            this.isDisplayModalStarted = false;
            return default(TResult);
        }

        /// <summary>
        /// Done though xamari.??.UserDialog
        /// </summary>
        /// 
        /// <param name="title"></param>
        /// <param name="placeholder"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public virtual async Task<Tuple<bool, string>> DisplayPromptAsync(string title, string placeholder, string message, Func<string,bool> OnChange=null)
        {
            InActivityService?.Reset();

            // This (false, "") result is returned on cancel and also when OK is pressed with empty
            // or whitespace-only text.
            Tuple<bool, string> result = new Tuple<bool, string>(false, string.Empty);

            PromptConfig promptConfig = new PromptConfig()
                .SetOkText(CurrentApplication.Translation["core_confirm"])
                .SetCancelText(CurrentApplication.Translation["core_cancel"])
                .SetTitle(title).SetPlaceholder(placeholder).SetMessage(message)
                .SetOnTextChanged(args=>args.IsValid= OnChange!=null ? OnChange.Invoke(args.Value):true);

            PromptResult dialogResult = await UserDialogs.Instance.PromptAsync(promptConfig);
            if (dialogResult.Ok && !string.IsNullOrWhiteSpace(dialogResult.Value))
                result = new Tuple<bool, string>(true, dialogResult.Value);

            return result;
        }

        public virtual async Task<bool> CloseModalAsync()
        {
            InActivityService?.Reset();

            // Pops only the topmost popup and returns false when no popup is open.
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                bool animate = true;
                await PopupNavigation.Instance.PopAsync(animate);
                return true;
            }
            return false;
        }

        public virtual Task DisplayMessageAsync(string message, string title = null, string okText = null)
        {
            InActivityService?.Reset();
            if (!CurrentApplication.IsInBackground)
            {
                // The loading overlay is hidden and any earlier alert is disposed before the new
                // alert is shown, so only one alert is visible at a time.
                this.CloseAll();
                // Alert is not awaited. The method returns before the user dismisses it, and the
                // returned handle is kept so the next CloseAll can dispose it.
                this.alertDialog = UserDialogs.Instance.Alert(message, title, okText);
                this.HideAll();
            }
            else this.debug?.LogAlways("DisplayMessage.!IsInBackground: " + (message ?? string.Empty));
            // A completed task is returned whether the alert was shown or only logged.
            return Task.FromResult(true);
        }

        public virtual void CloseAll()
        {
            if (this.loadingDialog != null) this.loadingDialog.Hide();
            if (this.alertDialog != null) this.alertDialog.Dispose();
        }
        public virtual void HideAll()
        {
            if (this.loadingDialog != null) this.loadingDialog.Hide();
        }

        public virtual async Task<bool> DisplayConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            InActivityService?.Reset();
            if (!CurrentApplication.IsInBackground)
            {
                // Returns the user's choice. In the background nothing is shown, the message is
                // logged and the result is false.
                return await UserDialogs.Instance.ConfirmAsync(message, title, okText, cancelText);
            }
            else this.debug?.LogAlways("DisplayMessage.!IsInBackground: " + (message ?? string.Empty));
            return false;
        }

        public virtual void DisplayMenu(IList<MenuItem> menuItems, PoupMenuOptions options = null)
        {
            InActivityService?.Reset();

            List<ActionSheetOption> opt = new List<ActionSheetOption>();
            foreach (MenuItem item in menuItems)
            {
                //Translate service is not injected due to constructor overload DeviceService is part of core services and constructed firs
                string title = !string.IsNullOrWhiteSpace(item.Title) ? item.Title : CurrentApplication.Translation[item.TitleKey];
                // The icon is passed only when it is a Splat.IBitmap; any other icon object
                // becomes null.
                ActionSheetOption actionOption = new ActionSheetOption(title, item.Action, icon: item.Icon as Splat.IBitmap);
                opt.Add(actionOption);
            }
            ActionSheetConfig config = new ActionSheetConfig();
            // A Cancel button is added unless options explicitly sets HasCancel to false. Null
            // options therefore still show Cancel.
            config.Cancel = (options?.HasCancel ?? true) ? new ActionSheetOption(CurrentApplication.Translation["foundation_cancel"]) : null;
            config.Options = opt;
            // Not awaited: the items' own Action callbacks run when the user picks them.
            UserDialogs.Instance.ActionSheet(config);
        }

        public virtual async Task HandleApiResult(Rest.Common.Exceptions.ApiResult ar)
        {
            // This fallback key is passed to the alert as-is, without translation. It is used for
            // any problem type other than the two matched below, including a null problem.
            string message = "request_unsuccessfull";
            switch ((ar).Problem)
            {
                case Rest.Common.Problems.BusinessProblem bp:
                    message = bp.Title ?? message;
                    break;
                // Validation problems are shown by DisplayApiErrorsAsync and return early, so
                // neither the log line nor the generic alert runs for them.
                case Rest.Common.Problems.ValidationProblem vp:
                    await this.DisplayApiErrorsAsync(ar);
                    return;
            };

            debug?.LogAlways(message);
            await DisplayMessageAsync(message, this.CurrentApplication.Translation.Translate("core_alert"), this.CurrentApplication.Translation.Translate("core_dismiss"));
        }

        public virtual async Task HandleExceptionAsync(Exception ex)
        {
            debug?.LogAlways(ex);

            // For a CoreException, the user message is the body and the code is the title. For any
            // other exception, the stack trace is the body and the exception message is the title.
            if (ex is CoreException coreException)
                await DisplayMessageAsync(coreException.UserMessage, coreException.Code.ToString(), CurrentApplication.Translation.Translate("core_dismiss"));
            else await DisplayMessageAsync(ex?.StackTrace, ex?.Message, CurrentApplication.Translation.Translate("core_dismiss"));
        }

        public virtual void Log(string logText)
        {
            debug?.LogAlways(logText);
        }

        public virtual void OpenDeviceUri(Uri uri)
        {
            InActivityService?.Reset();
            Xamarin.Forms.Device.OpenUri(uri);
        }

        public virtual async Task<bool> OpenBrowser(Uri uri)
        {
            InActivityService?.Reset();
            // Opens the system-preferred in-app browser with a visible page title and fixed
            // toolbar colors, and returns the value Essentials reports.
            return await Xamarin.Essentials.Browser.OpenAsync(uri, new BrowserLaunchOptions
            {
                LaunchMode = BrowserLaunchMode.SystemPreferred,
                TitleMode = BrowserTitleMode.Show,
                PreferredToolbarColor = Xamarin.Forms.Color.Black,
                PreferredControlColor = Xamarin.Forms.Color.Silver
            });
        }

        public virtual async Task<TResult> SetLoadingAsync<TResult>(Func<Task<TResult>> loadingTask, string loadingText = null, Task onFinally = null)
        {
            InActivityService?.Reset();
            // This default is what the caller gets when the task throws, because every exception
            // is handled here and none is rethrown.
            TResult output = default(TResult);

            loadingText = string.IsNullOrEmpty(loadingText) ? CurrentApplication.Translation.Translate("core_loading") : loadingText;

            // The overlay is stored in the shared field so that modal and alert methods can hide
            // or re-show it. The using block disposes it afterwards, but the field keeps pointing
            // at the disposed dialog.
            using (this.loadingDialog = UserDialogs.Instance.Loading(loadingText, null, null, true, MaskType.Gradient))
            {
                try
                {
                    output = await loadingTask.Invoke();
                }
                catch (Rest.Common.Exceptions.ApiResult ar)
                {
                    // ApiResult is caught first and routed to HandleApiResult; every other
                    // exception gets the generic alert. Both paths call DisplayMessageAsync, which
                    // hides the overlay while still inside this block.
                    await HandleApiResult(ar);
                }
                catch (Exception ex) { await this.HandleExceptionAsync(ex); }
                finally { if (onFinally is Task finaly) await finaly; }
            }

            return output;
        }

        public virtual async Task<AuthorizeDialogResult> DisplayAuthorizeDialogAsync(string authorizationRequestType, string inputString = null)
        {
            string type = this.CurrentApplication.Config.ResolveAuthorizationType(authorizationRequestType);
            string dialogViewModel = this.CurrentApplication.Config.FactoryConfig_Authorization_Dialog_ViewModel;
            // An unresolved or blank type returns an error result without opening any dialog.
            if (!string.IsNullOrWhiteSpace(type))
            {
                // inputString is escaped before it is placed into the query.
                if (!string.IsNullOrWhiteSpace(inputString))
                    return await DisplayModalAsync<AuthorizeDialogResult>(NavigationUriParser.Parse($"/{dialogViewModel}?Type={type}&InputString={Uri.EscapeDataString(inputString)}"));
                else return await DisplayModalAsync<AuthorizeDialogResult>(NavigationUriParser.Parse($"/{dialogViewModel}?Type={type}"));
            }
            else return new AuthorizeDialogResult(type) { HasError = true, ErrorMessage = "Invalid authorization request type!" };
        }

        public virtual async Task<bool> DisplayApiErrorsAsync(Rest.Common.Exceptions.ApiResult exception)
        {
            InActivityService?.Reset();
            // Validation problems are checked before business problems. The method returns true
            // only when an alert was actually shown.
            if ((exception).Problem is Rest.Common.Problems.ValidationProblem problem)
            {
                return await DisplayApiValidationErrors(problem);
            }

            if (exception.Problem is Rest.Common.Problems.BusinessProblem businessProblem)
            {
                return await DisplayApiBuisnessErrors(businessProblem);
            }

            return false;
        }

        protected virtual async Task<bool> DisplayApiBuisnessErrors(Rest.Common.Problems.BusinessProblem businessProblem)
        {
            // A null problem or a blank title shows nothing and returns false. The alert title
            // falls back to "Buisness" when there is no translation.
            if (businessProblem == null) return false;
            string message = businessProblem.Title;
            if (!string.IsNullOrWhiteSpace(message))
            {
                await DisplayMessageAsync(message, this.CurrentApplication?.Translation?.Translate("core_buisness_problem") ?? "Buisness");
                return true;
            }
            return false;
        }

        protected virtual async Task<bool> DisplayApiValidationErrors(Rest.Common.Problems.ValidationProblem validation)
        {
            if (validation == null) return false;

            // One error uses its message directly. Several are joined with newlines; for example,
            // messages A, B and C become "A\nB\nC".
            string errors = validation.Errors?.FirstOrDefault()?.Message;

            if (validation.Errors?.Count > 1)
                errors = validation.Errors.Aggregate(new StringBuilder(), (current, next) => current.Append(current.Length == 0 ? "" : "\n").Append(next.Message)).ToString();

            // If the joined text is empty or whitespace, no alert is shown and the method returns
            // false.
            if (!string.IsNullOrWhiteSpace(errors))
            {
                await DisplayMessageAsync(errors, this.CurrentApplication?.Translation?.Translate("core_validation_problem") ?? "Validation");
                return true;
            }

            return false;
        }

        public virtual ITimerService StartTimer(string name, TimeSpan interval, Action callBack, bool repeat = true)
        {
            // The returned timer is not running yet; the caller must call Start on it.
            return new TimerService(name, debug, interval, callBack, repeat);
        }
        /// <summary>
        /// Resolves from the global Xamarin.Forms DependencyService registry and not from the
        /// application's own service container.
        /// </summary>
        public virtual T GetDependencyService<T>() where T : class => Xamarin.Forms.DependencyService.Get<T>();
    }
}
