using BelneTo.DEM.Core.XamlExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.ViewModels
{
    /// <summary>
    /// Base View Model that specific page View Models should inherite.
    /// </summary>
    public abstract class PageViewModel : ViewModel
    {
        public bool IsStarted { get; set; }

        /// <summary>
        /// Title of the ViewModel
        /// </summary>
        public string PageTitle
        {
            get { return GetValue<string>(); }
            protected set { SetValue(value); }
        }

        /// <summary>
        ///  Subtitle of the ViewModel
        /// </summary>
        public string PageSubtitle
        {
            get { return GetValue<string>(); }
            protected set { SetValue(value); }
        }

        /// <summary>
        ///  Title of the ViewModel
        /// </summary>
        public string SubPageTitle
        {
            get { return GetValue<string>(); }
            private set { SetValue(value); }
        }

        /// <summary>
        ///  Subtitle of the ViewModel
        /// </summary>
        public string SubPageSubtitle
        {
            get { return GetValue<string>(); }
            private set { SetValue(value); }
        }

        protected virtual void SetSubPageTitles(string pageTitle, string subTitle = null)
        {
            SubPageTitle = pageTitle;
            if (subTitle != null)
                SubPageSubtitle = subTitle;
        }

        protected virtual void ClearSubPageTitles()
        {
            SetSubPageTitles(string.Empty, string.Empty);
        }

        protected virtual string PageTitleKey { get; }

        /// <summary>
        /// List of the tasks that page needs to execute.
        /// </summary>
        protected readonly List<Func<Task<bool>>> pageTasks = new List<Func<Task<bool>>>();

        /// <summary>
        /// Number of UI events currently locked; it is public and mutable, so any caller may change
        /// it.
        /// </summary>
        public int LockUIEvents = 0;

        public virtual bool CanLoadMore { get; } = false;

        /// <summary>
        /// Constructor of the PageViewModel
        /// </summary>
        public PageViewModel() : base()
        {
            // PageTitleKey is virtual and read here inside the base constructor, so an override
            // must not depend on fields that the derived constructor sets.
            if (!string.IsNullOrWhiteSpace(PageTitleKey))
            {
                PageTitle = App.Translation[PageTitleKey];
            }

            // The fingerprint check starts from the constructor as async void, so construction
            // never waits for it and exceptions thrown inside it are not observed here.
            if (App.Config.FactoryConfig_Login_Type.Equals("fingertprint-login"))
                FingerprintAuthorization();

            // Removing the handler before adding it means the handler is attached at most once for
            // this instance, even if this code runs again.
            App.Translation.LanguageChanged -= Translation_LanguageChanged;
            App.Translation.LanguageChanged += Translation_LanguageChanged;
        }

        /// <summary>
        /// Contains the functionality which is preparing device to the fingerprint authorization.
        /// </summary>
        protected virtual async void FingerprintAuthorization()
        {
            IFingerprintService fingerprint = ((IContainerProvider)App).ResolveService<IFingerprintService>();

            FingerprintSupport hasfingerprint = await fingerprint.CheckFingerprintSupportAsync();
            if (await fingerprint.AuthorizeFingerprintAsync())
            {
                Device.Log("Fingerprint authorized " + fingerprint.ToString());
            }
            else
            {
                Device.Log("Fingerprint anauthorized " + fingerprint.ToString());
            }
        }

        /// <summary>
        /// Function which will call once any language changes occure.
        /// It invalidates any kind of chaching in the app and force XF to reload any lnalguage dependent components.
        /// </summary>
        protected virtual void Translation_LanguageChanged(object sender, LanguageChangedEventArgs args)
        {
            if (Translator.Instance != null)
                Translator.Instance.Invalidate();

            // Like the constructor, this skips blank keys.
            if (!string.IsNullOrWhiteSpace(PageTitleKey))
                PageTitle = App.Translation[PageTitleKey];

            // This broadcasts the change so other listeners can reload text that depends on the
            // language.
            MessagingCenter.Send(this, Global.MESSAGE_EVENT_TRANSLATION_LANGUAGE_CHANGED, args);

            OnLanguageChanged(args);
        }

        protected virtual void OnLanguageChanged(LanguageChangedEventArgs args)
        {
        }

        /// <summary>
        /// Command binding for different launches
        /// </summary>
        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            RefreshCommand = CreateDelegateCommand<object>(OnRefresh);
            ClosePopupPageCommand = CreateDelegateCommand<object>(ClosePopupPageAsync);
            SetResultCommand = CreateDelegateCommand<object>(SetResultImplementationAsync);
            SetLanguageCommand = CreateDelegateCommand<object>(SetLanguageImplementationAsync);
            GoToBackPageCommand = CreateDelegateCommand(BackPageAsync);
            CancelPageCommand = CreateDelegateCommand(async () => { await CancelAsync(); });
            GoToHomepageCommand = CreateDelegateCommand(GoToHomepageAsync);
            HamburgerMenuCommand = CreateCommand(MenuOpen);
            GoToParentPageCommand = CreateDelegateCommand(ParentPageAsync);




            // The handler is removed before it is added, so calling InitiateCommands more than
            // once never attaches it twice.
            App.Session.UserIsLoggedInChange -= Session_UserIsLoggedInChange;
            App.Session.UserIsLoggedInChange += Session_UserIsLoggedInChange;
        }

        /// <summary>
        /// Refreshes the page if the ViewModel supports refreshing.
        /// </summary>
        protected virtual async Task<bool> OnRefresh(object parametar)
        {
            if (this is IRefreshable refreshable)
            {
                return await refreshable.RefreshAsync();
            }

            return false;
        }

        /// <summary>
        /// Toggles the application menu.
        /// </summary>
        public virtual void MenuOpen(object parametar)
        {
            App.Device.MenuOpen = !App.Device.MenuOpen;
        }

        protected virtual void Session_UserIsLoggedInChange(object sender, bool e)
        {
            OnPropertyChanged(nameof(IsUserLoggedIn));
        }

        /// <summary>
        /// Adds a task to the list of the page's tasks.
        /// </summary>
        public void AddPageTask(Func<Task<bool>> pageTask)
        {
            pageTasks.Add(pageTask);
        }

        /// <summary>
        /// Results of tasks that have already finished are collected first, and the rest are
        /// awaited together. The order of the output therefore follows completion state rather than
        /// input order; for example, inputs [pending, done] yield [done, pending]. Awaiting skips
        /// the context, so the code after it may run off the UI thread.
        /// </summary>
        protected async Task<IReadOnlyCollection<bool>> CompleteAllTasksAsync(IEnumerable<Task<bool>> tasks)
        {
            var results = new List<bool>();
            var toAwait = new List<Task<bool>>();

            foreach (var valueTask in tasks)
            {
                if (valueTask.IsCompleted)
                    results.Add(valueTask.Result);
                else
                    toAwait.Add(valueTask);
            }

            // Task.WhenAll throws the first fault of any awaited task after all of them finish; an
            // empty list returns at once.
            results.AddRange(await Task.WhenAll(toAwait).ConfigureAwait(false));

            return results;
        }

        /// <summary>
        /// Executes page's tasks and waits for them to complete.
        /// </summary>
        public async Task<bool> ExecuteAllPageTasksAsync()
        {
            UpdateIsLoadingMoreIndicatorStatus(true);

            try
            {
                // Each call of x() starts a task, so all page tasks run at the same time. Their
                // individual bool results are discarded, and only a thrown exception yields false.
                await CompleteAllTasksAsync(pageTasks.Select(x => x()));
                return true;
            }
            catch (Exception ex)
            {
                App.Logger.Log(ADebugLevel.Diagnostic, "ExexuteAllPageTasks", ex);
                return false;
            }
            finally
            {
                // This is always paired with the earlier true call, so the indicator counter stays
                // balanced even on failure.
                UpdateIsLoadingMoreIndicatorStatus(false);
            }
        }

        public bool IsUserLoggedIn
        {
            get { return App.Session.UserIsLoggedIn; }
        }

        /// <summary>
        /// Command which performs the Refresh.
        /// </summary>
        public Command RefreshCommand { get; protected set; }

        /// <summary>
        /// MVVM binding to property in VC.
        /// </summary>
        public Command SetLanguageCommand { get; protected set; }

        /// <summary>
        /// Command which performs data input from 'popuppagemodels'.
        /// </summary>
        public Command<object> SetResultCommand { get; protected set; }

        /// <summary>
        /// Command that performs cancel data input from popupPages.
        /// </summary>
        public Command CancelPageCommand { get; protected set; }

        /// <summary>
        /// Command that performs the closing the 'popuppage' on hardware back button or on touch event.
        /// </summary>
        public Command ClosePopupPageCommand { get; protected set; }

        public Command GoToParentPageCommand { get; protected set; }

        /// <summary>
        /// Command that performs page navigation - back page.
        /// </summary>
        public Command GoToBackPageCommand { get; protected set; }

        /// <summary>
        /// Command that performs nagivation to the Application Main (Home) page.
        /// </summary>
        public Command GoToHomepageCommand { get; protected set; }

        /// <summary>
        /// MVVM command which is mutually refering view actions with viewmodel
        /// </summary>
        public Command HamburgerMenuCommand { get; protected set; }

        protected virtual async Task BackPageAsync()
        {
            await ((INavigationServiceWizard<MultiPageViewModel>)NavigationService).NavigateBackAsync(null);
        }

        protected virtual async Task ParentPageAsync()
        {
            await NavigationService.NavigateToParentAsync();
        }

        /// <summary>
        /// Performs navigation to the Application Main (Home) page
        /// </summary>
        protected virtual async Task<NavigationResult> GoToHomepageAsync()
        {
            var output = await NavigationService.NavigateToRootAsync();
            // The navigation's root is the pre-login start page, so a logged-in user goes on to the
            // page shown after login, as the login itself does.
            if (App.Session.UserIsLoggedIn)
            {
                output = await NavigationService.NavigateToAsync(App.Config.FactoryConfig_Display_ViewModel_After_Login);
            }
            return output;
        }

        protected virtual async Task<bool> ClosePopupPageAsync(object parametar)
        {
            bool output = false;

            SetResult(output);
            await CloseModalAsync();

            return output;
        }

        protected virtual async Task<bool> CloseModalAsync()
        {
            return await App.Device.CloseModalAsync();
        }

        protected virtual async Task<bool> SetLanguageImplementationAsync(object language)
        {
            return await App.Translation.SetLanguageAsync((string)language);
        }

        private bool _isLoadingMore;

        /// <summary>
        /// Signal if the ViewModel is loading more data.
        /// Usefull for signaling the user.
        /// </summary>
        public bool IsLoadingMore
        {
            get => _isLoadingMore;
            set
            {
                _isLoadingMore = value;
                OnPropertyChanged(nameof(IsLoadingMore));
            }
        }

        public virtual async Task<bool> ExecuteDataFuncAsync(Func<Task<bool>> function)
        {
            // The null check is explicit: an unknown connection state (null) still runs the
            // function, and only a confirmed false skips it. The decrement here is unmatched, but
            // the counter is clamped back to 0.
            if (App.Connection.IsConnected != null && App.Connection.IsConnected == false)
            {
                UpdateIsLoadingMoreIndicatorStatus(false);
                return false;
            }

            UpdateIsLoadingMoreIndicatorStatus(true);

            bool result = false;
            try
            {
                // Yielding lets the busy indicator posted to the main thread show before the
                // function's synchronous work begins.
                await Task.Yield();

                // If the function throws, the exception is handed to the device handler and the
                // method returns false.
                result = await function();
            }
            catch (Exception ex)
            {
                await App.Device.HandleExceptionAsync(ex);
            }
            finally
            {
                UpdateIsLoadingMoreIndicatorStatus(false);
            }

            return result;
        }

        /// <summary>
        /// _networkIndicatorCount counts overlapping busy requests. The indicator turns off only
        /// when the last one ends; for example, two starts and one stop leave it on. Extra stops
        /// reset the count to 0, never below.
        /// </summary>
        protected virtual void UpdateIsLoadingMoreIndicatorStatus(bool isActivityInidicatorRunning)
        {
            if (isActivityInidicatorRunning)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    if (Application.Current.MainPage != null)
                    {
                        Application.Current.MainPage.IsBusy = true;
                    }
                    IsLoadingMore = true;
                });

                // The count is changed on the calling thread without locking, while the UI update
                // is posted to the main thread.
                _networkIndicatorCount++;
            }
            else
            {
                if (--_networkIndicatorCount <= 0)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        if (Application.Current.MainPage != null)
                        {
                            Application.Current.MainPage.IsBusy = false;
                        }
                        IsLoadingMore = false;
                    });

                    _networkIndicatorCount = 0;
                }
            }
        }

        /// <summary>
        /// Loads more data; by default there is nothing more to load.
        /// </summary>
        public virtual async Task<bool> LoadMoreAsync()
        {
            return await Task.FromResult(false);
        }

        /// <summary>
        /// Method that passes the data / object for saving into popupPageModel 
        /// <br/>(ViewModel where the SetResult is defined and the data is returned to the page that has opened the popup page).
        /// </summary>
        protected virtual void SetResult(object result)
        {
            // TrySetResult does nothing once the source is already completed, so only the first
            // result or cancellation counts.
            if (taskCompletionSource != null)
            {
                bool success = taskCompletionSource.TrySetResult(result);
            }
        }

        internal bool HasResult { get; set; } = false;

        /// <summary>
        /// Method which receives the returned data from PopupPage (via SetResult function) or from DataEntryPopUpPageViewModel.
        /// </summary>
        public Task<object> GetResultAsync() => taskCompletionSource.Task;

        /// <summary>
        /// Method that passes the exception to the 'page that calls popup' if the popup is close by back button or canceled (+cancell).
        ///</br>(if the popup is preveted to close on backbutton and than cancelled - SetException will not be called.)
        ///</br>(PopUpPageViewModel only).
        ///</summary>
        protected virtual void SetError(Exception ex)
        {
            // TrySetException does nothing once the source is already completed, like SetResult,
            // which uses TrySetResult.
            taskCompletionSource.TrySetException(ex);
        }

        /// <summary>
        /// Implementation of setting the result.
        /// </summary>
        protected virtual Task SetResultImplementationAsync(object result)
        {
            HasResult = true;

            SetResult(result);

            return Task.FromResult(true);
        }

        /// <summary>
        /// Implementation of the cancel command.
        /// </summary>
        public virtual Task CancelAsync()
        {
            // Awaiters of GetResultAsync receive a TaskCanceledException; this is how a popup
            // reports that it was dismissed without a result.
            SetError(new TaskCanceledException("This viewmodel has been dismissed without returning a result. (likely by user navigation)"));

            return Task.FromResult(true);
        }

        /// <summary>
        /// This detaches the handlers attached in the constructor and in InitiateCommands so the
        /// app-wide services no longer keep this view model alive.
        /// </summary>
        protected override void UnhookView()
        {
            if (App.Translation != null)
            {
                App.Translation.LanguageChanged -= Translation_LanguageChanged;
            }

            App.Session.UserIsLoggedInChange -= Session_UserIsLoggedInChange;
        }

        protected int _networkIndicatorCount = 0;

        protected virtual async Task<bool> OpenByteContentAsync(byte[] content, string name)
        {
            try
            {
                var launcher = ((IContainerProvider)App).ResolveService<IFileLauncher>();
                launcher.Open(content, name);

                return true;
            }
            catch (CoreException ex)
            {
                App.Logger.Log(ADebugLevel.Diagnostic, nameof(OpenByteContentAsync), ex);

                // CoreException carries a UserMessage, which is shown to the user; any other
                // exception shows only the fixed prefix.
                await App.Device.DisplayMessageAsync("Download Statement As Pdf Error:" + ex.UserMessage, App.Translation.Translate("core_alert"));
            }
            catch (Exception e)
            {
                App.Logger.Log(ADebugLevel.Diagnostic, nameof(OpenByteContentAsync), e);

                await App.Device.DisplayMessageAsync("Download Statement As Pdf Error:", App.Translation.Translate("core_alert"));
            }

            return false;
        }

        /// <summary>
        /// A single completion source exists for the life of the view model, so a result can be
        /// delivered only once per instance.
        /// </summary>
        protected TaskCompletionSource<object> taskCompletionSource = new TaskCompletionSource<object>();
    }
}
