namespace BelneTo.DEM.Foundation.Services
{
    using BelneTo.DEM.Core;
    using BelneTo.DEM.Core.Pages;
    using BelneTo.DEM.Core.Services;
    using ITranslation = BelneTo.DEM.Core.ITranslation;
    using IViewModelLocationProvider = BelneTo.DEM.Core.IViewModelLocationProvider;
    using BelneTo.DEM.Core.ViewModels;
    using BelneTo.DEM.Foundation.Services.Navigation;
    using BelneTo.DEM.Foundation.Usecases.Empty;
    using BelneTo.DEM.Foundation.Usecases.Loading;
    using BelneTo.DEM.Foundation.Usecases.Menu;
    using BelneTo.DEM.Foundation.Usecases.Start;
    using FormsControls.Base;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    /// <summary>
    /// Implementation of <see cref="INavigationService"/> interface
    /// </summary>
    /// <seealso cref="BelneTo.DEM.Core.INavigationService" />
    public class NavigationService : INavigationService, INavigationServiceWizard<MultiPageViewModel>, IApplicationService, INavigationServiceExtension, IAppNavigationService
    {
        /// <summary>
        /// The mappings
        /// </summary>
        protected readonly Dictionary<System.Type, System.Type[]> _mappings = new Dictionary<System.Type, System.Type[]>();

        /// <summary>
        /// The steps
        /// </summary>
        protected readonly Dictionary<System.Type, MultiStepInfo> _steps = new Dictionary<System.Type, MultiStepInfo>();

        /// <summary>
        /// The device service
        /// </summary>
        protected readonly IDeviceService deviceService;

        /// <summary>
        /// Gets the in active service.
        /// </summary>
        /// <value>
        /// The in active service.
        /// </value>
        protected IInactivityService InActivityService => CurrentApplication.ResolveService<IInactivityService>();

        /// <summary>
        /// Gets the startup manager.
        /// </summary>
        /// <value>
        /// The startup manager.
        /// </value>
        protected IStartupManager StartupManager => CurrentApplication.ResolveService<IStartupManager>();

        /// <summary>
        /// The debug
        /// </summary>
        protected readonly IDebugService debug;

        /// <summary>
        /// The translation
        /// </summary>
        protected readonly ITranslation translation;

        protected readonly IApplicationProvider applicationProvider;
        protected readonly IViewModelLocationProvider viewModelLocationProvider;

        /// <summary>
        /// The session
        /// </summary>
        protected ISessionState Session => CurrentApplication.Session;

        /// <summary>
        /// The navigation page
        /// </summary>
        private NavigationPage navigationPage;

        /// <summary>
        /// Gets the current application.
        /// </summary>
        protected IApplication CurrentApplication => applicationProvider.Current;

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationService" /> class.
        /// </summary>
        /// <param name="deviceService">The device service.</param>
        /// <param name="debug">The debug service.</param>
        /// <param name="translation">The translation.</param>
        /// <param name="applicationProvider">The application provider.</param>
        /// <param name="viewModelLocationProvider">The view model locator</param>
        public NavigationService(IDeviceService deviceService, IDebugService debug, ITranslation translation, IApplicationProvider applicationProvider, IViewModelLocationProvider viewModelLocationProvider)
        {
            this.viewModelLocationProvider = viewModelLocationProvider;
            this.applicationProvider = applicationProvider;
            this.deviceService = deviceService;
            this.translation = translation;
            this.debug = debug;
        }

        /// <inheritdoc/>
        public Uri RedirectUri { get; set; }

        /// <inheritdoc/>
        public virtual void SetRedirectUri(string uri)
        {
            // The link is stored only after it is mapped; an invalid string throws from the Uri
            // constructor.
            RedirectUri = NavigationUriParser.Map(new Uri(uri));
        }

        /// <inheritdoc/>
        public virtual async Task<bool> NavigateToLoadingAsync()
        {
            try
            {
                var page = new LoadingPage();
                var menuVm = new LoadingViewModel(this.StartupManager);

                // The view model is initialized before the page is shown, and starts only after
                // the page is the main form.
                await menuVm.InitializeAsync();

                page.SetViewModel(menuVm);

                this.CurrentApplication.SetMainForm(page);

                await menuVm.StartAsync().ConfigureAwait(false);

                return true;
            }
            catch (Exception ex)
            {
                debug.LogAlways(ex);

                // Any failure replaces the main form with a screen showing the exception, so the
                // app does not stay on a blank page.
                this.SetMainPageFromException(ex);
            }

            return false;
        }

        /// <inheritdoc/>
        public virtual async Task<bool> NavigateToStartAsync()
        {
            try
            {
                var page = new MainView();

                var menuVm = new MenuViewModel();
                var navPageVM = new StartViewModel();

                // The menu and start view models initialize in parallel; both pages are built and
                // the main form is set only after both finish.
                await Task.WhenAll(
                    menuVm.InitializeAsync(),
                    navPageVM.InitializeAsync());

                this.navigationPage = new AnimationNavigationPage(GetPageFromViewModelType(navPageVM, new ViewModelInfo(navPageVM.GetType(), null, ViewType.Page)).Page);
                // The Popped handler is attached once, when the navigation page is created; any
                // later navigation relies on this page existing, so this method must run first.
                this.navigationPage.Popped += this.NavigationPage_Popped;

                page.Detail = this.navigationPage;
                page.Master = GetPageFromViewModelType(menuVm, new ViewModelInfo(menuVm.GetType(), null, ViewType.Page)).Page;

                CurrentApplication.SetMainForm(page);

                // View models start only after the main form is shown.
                await Task.WhenAll(
                    menuVm.StartAsync(),
                    navPageVM.StartAsync()).ConfigureAwait(false);

                return true;
            }
            catch (Exception ex)
            {
                debug.LogAlways(ex);

                this.SetMainPageFromException(ex);
            }

            return false;
        }

        #region NavigateToAsync

        /// <inheritdoc/>
        public Task<NavigationResult> NavigateToAsync(string viewModelType, NavigationParameters parameter = null)
        {
            // Every overload without a flag pushes non-modally.
            bool? useModalNavigation = false;
            return this.InternalNavigateToViewModelAsync(useModalNavigation, viewModelType, parameter);
        }

        /// <inheritdoc/>
        public Task<NavigationResult> NavigateToAsync(Type viewModelType, NavigationParameters parameter = null)
        {
            bool? useModalNavigation = false;
            return this.InternalNavigateToViewModelAsync(useModalNavigation, viewModelType, parameter);
        }

        /// <inheritdoc/>
        public Task<NavigationResult> NavigateToAsync(ViewModelInfo info, NavigationParameters parameter = null)
        {
            bool? useModalNavigation = false;
            return this.InternalNavigateToViewModelAsync(useModalNavigation, info, parameter);
        }

        /// <inheritdoc/>
        /// <param name="parameter">Optional parameter to pass to the new <typeparamref name="TViewModel"/></param>
        /// <returns>Navigation Result</returns>
        public Task<NavigationResult> NavigateToAsync<TViewModel>(NavigationParameters parameter = null)
            where TViewModel : ViewModel
        {
            bool? useModalNavigation = false;
            return this.InternalNavigateToViewModelAsync(useModalNavigation, typeof(TViewModel), parameter);
        }

        /// <inheritdoc/>
        public Task<NavigationResult> NavigateToAsync<TViewModel>(bool? useModalNavigation, NavigationParameters parameter = null)
            where TViewModel : ViewModel
        {
            return this.InternalNavigateToViewModelAsync(useModalNavigation, typeof(TViewModel), parameter);
        }

        /// <inheritdoc/>
        public Task<NavigationResult> NavigateToAsync(Uri uri, NavigationParameters parameter = null)
        {
            bool? useModalNavigation = false;
            return this.InternalNavigateToViewModelAsync(useModalNavigation, uri, parameter);
        }

        /// <inheritdoc/>
        public Task<NavigationResult> NavigateToAsync(MultiPageViewModel current, string pageName)
        {
            return this.InternalNavigateToPageAsync(current, pageName);
        }

        /// <inheritdoc/>
        public Task<NavigationResult> NavigateToAsync(MultiPageViewModel current, Type pageType)
        {
            // The assembly qualified name resolves only through the type-name fallback, because
            // the first lookup compares short names.
            return this.InternalNavigateToPageAsync(current, pageType.AssemblyQualifiedName);
        }

        #endregion

        /// <summary>
        /// Navigates to Asynchronously.
        /// </summary>
        /// <typeparam name="TResult">Result Value</typeparam>
        /// <param name="viewModel">The viewModel type.</param>
        /// <param name="parameter">Optional parameter to pass to the new <paramref name="viewModel"/></param>
        /// <returns>Generic type result</returns>
        public Task<TResult> NavigateToAsync<TResult>(Type viewModel, NavigationParameters parameter = null) where TResult : class
        {
            return this.InternalNavigateToViewModelAsyncForResult<TResult>(viewModel, parameter);
        }

        /// <inheritdoc/>
        public Task<TResult> NavigateToAsync<TViewModel, TResult>(NavigationParameters parameter = null)
            where TViewModel : ViewModel
            where TResult : class
        {
            return this.InternalNavigateToViewModelAsyncForResult<TResult>(typeof(TViewModel), parameter);
        }

        /// <inheritdoc/>
        public Task<NavigationResult> NavigateToParentAsync(NavigationParameters parameter = null)
        {
            // The current page is always the last entry of the navigation stack.
            int count = internalNavigation.NavigationStack.Count;
            Page currentPage = internalNavigation.NavigationStack[count - 1];

            if (currentPage is UsecaseContentPage || currentPage is UsecaseSubPage)
            {
                BaseContentPage currentXamPage = currentPage as BaseContentPage;
                var page1FullName = currentXamPage.ViewModel.GetType().FullName;

                // The search starts one below the current page and walks towards the root until it
                // finds a use case page bound to a different view model type; pages of the same
                // type, such as other wizard steps, are skipped.
                int currentStackLevel = 2;
                UsecaseContentPage parentPage = null;

                // stack always has at least single item (the root page) thus if a parentPage is found it will always execute pop
                while (currentStackLevel <= count && parentPage == null)
                {
                    Page page = internalNavigation.NavigationStack[count - currentStackLevel];
                    if (page is UsecaseContentPage contentPage)
                    {
                        if (contentPage.ViewModel.GetType().FullName != page1FullName)
                        {
                            parentPage = contentPage;
                        }
                    }

                    currentStackLevel++;
                }

                if (parentPage != null)
                {
                    // The parent is opened by navigating to its view model type again, which
                    // PushPageAsync turns into a pop back to the matching page when it is already
                    // on the stack.
                    return this.NavigateToAsync(parentPage.ViewModel.GetType(), parameter);
                }
            }

            // Fails without navigating when the current page is not a use case page or no parent
            // with a different view model exists.
            return Task.FromResult<NavigationResult>(new NavigationResult { Success = false });
        }

        /// <inheritdoc/>
        public async Task<NavigationResult> NavigateToRootAsync()
        {
            NavigationResult output = new NavigationResult();
            // Index 0 is the root page, which stays, so only pages above it have their view models
            // disposed; a failure on one page is logged and the loop goes on.
            if (navigationPage.Navigation.NavigationStack.Count > 1)
            {
                for (int i = navigationPage.Navigation.NavigationStack.Count - 1; i > 0; i--)
                {
                    try
                    {
                        var page = navigationPage.Navigation.NavigationStack[i];
                        if (page?.BindingContext is PageViewModel viewModel)
                        {
                            viewModel.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        debug.Log(ADebugLevel.Error, "NavigateToRootAsync", ex);
                    }
                }

                GC.Collect();
            }

            // The stack is popped to the root even when it already holds only the root, where the
            // pop does nothing.
            await internalNavigation.PopToRootAsync();
            return output;
        }

        /// <inheritdoc/>
        public async Task<NavigationResult> NavigateBackAsync(MultiPageViewModel current = null)
        {
            if (current == null)
            {
                var output = new NavigationResult();
                await this.PopTopPageAsync();
                output.Success = true;
                return output;
            }
            else
            {
                NavigationResult output = new NavigationResult();

                MultiStepInfo step = this._steps[current.GetType()];
                // Guards against an index already past the last page, which would make the step
                // below out of range.
                if (step.CurrentPageIndex >= step.PageCount)
                {
                    output.Error = $"Cannot navigate to next page after last page. Current page index: {step.CurrentPageIndex} Page count: {step.PageCount}";
                    debug?.LogAlways(new CoreException(output.Error));
                    return output;
                }

                // Steps back one page; on the first page it stays at index 0 and pushes that page
                // again.
                return await this.InternalNavigateToPageAsync(current, step.CurrentPageIndex > 0 ? step.CurrentPageIndex - 1 : 0);
            }
        }

        /// <inheritdoc/>
        public MultiStepInfo GetCurrentStep(MultiPageViewModel current)
        {
            var vmType = current.GetType();

            if (!_steps.ContainsKey(vmType))
            {
                return null;
            }

            MultiStepInfo currentStep = _steps[vmType];

            return currentStep;
        }

        /// <inheritdoc/>
        public void Clear(MultiPageViewModel current)
        {
            if (_steps.ContainsKey(current.GetType()))
            {
                MultiStepInfo currentStep = _steps[current.GetType()];
                // Stops before the last page, so the last cached page instance and its view model
                // binding are kept.
                for (int i = 0; i < currentStep.Pages.Length - 1; i++)
                {
                    // Detaching the view model first lets the cached page no longer hold the
                    // wizard view model.
                    currentStep.Pages[i]?.SetViewModel(null);
                    currentStep.Pages[i] = null;
                }
            }
        }

        /// <inheritdoc/>
        public async Task<NavigationResult> NavigateForwardAsync(MultiPageViewModel current)
        {
            NavigationResult output = new NavigationResult();

            MultiStepInfo step = this._steps[current.GetType()];
            // Moving forward from the last page, index PageCount minus one, yields PageCount,
            // which InternalNavigateToPageAsync rejects with an out-of-range error rather than
            // this one.
            if (step.CurrentPageIndex >= step.PageCount)
            {
                output.Error = $"Cannot navigate to next page after last page. Current page index: {step.CurrentPageIndex} Page count: {step.PageCount}";
                debug?.LogAlways(new CoreException(output.Error));
                return output;
            }

            return await this.InternalNavigateToPageAsync(current, step.CurrentPageIndex + 1);
        }

        /// <inheritdoc/>
        public virtual void RemovePageFromNavigationStack<TView>()
        {
            if (navigationPage.Navigation.NavigationStack.Count < 1)
            {
                return;
            }

            // SingleOrDefault throws when more than one page of type TView is on the stack.
            var page = navigationPage.Navigation.NavigationStack.Where(p => p is TView).SingleOrDefault();
            if (page != null)
            {
                this.RemovePagesFromNavigationPage(new List<Page> { page });
            }
        }

        /// <inheritdoc/>
        public virtual void RemovePageFromNavigationStackNot<TView>()
        {
            if (navigationPage.Navigation.NavigationStack.Count < 1)
            {
                return;
            }

            // Removes every page that is not a TView, the root included when it is of another
            // type.
            var input = navigationPage.Navigation.NavigationStack.Where(p => !(p is TView)).ToList();
            if (input != null && input.Any())
            {
                this.RemovePagesFromNavigationPage(new List<Page>(input));
            }
        }

        #region Navigation internals

        /// <summary>
        /// Internals the navigate to view model asynchronous.
        /// </summary>
        /// <param name="viewModelType">The viewModel.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>TResult Value</returns>
        /// <exception cref="Exception">ViewModel {viewModelType.FullName} is not registerd!)</exception>
        protected internal virtual async Task<TResult> InternalNavigateToViewModelAsyncForResult<TResult>(Type viewModelType, NavigationParameters parameter = null)
            where TResult : class
        {
            Guard.ArgumentNotNull(viewModelType, nameof(viewModelType));
            // The view model must be registered with the location provider.
            var info = this.viewModelLocationProvider.GetInfo(viewModelType) as ViewModelInfo;
            if (info == null)
            {
                throw new Exception($"ViewModel {viewModelType.AssemblyQualifiedName} is not registerd!)");
            }

            bool? useModalNavigation = false;
            PageViewModel viewModel = await this.InternalNavigateToViewModelAsyncInner(useModalNavigation, info, parameter);
            if (viewModel == null)
            {
                // A failed initialization yields the default result, null, without any page being
                // pushed.
                return default(TResult);
            }

            try
            {
                // Waits for the view model to set its result or be cancelled; its pages are
                // removed either way, and a cancellation reaches the caller as an exception.
                object result = await viewModel.GetResultAsync();
                return result as TResult;
            }
            finally
            {
                await RemoveVmPagesAsync(viewModel);
            }
        }

        /// <summary>
        /// Gets the page types from view model.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="info">The info.</param>
        /// <returns>Array of Type</returns>
        protected virtual Type[] GetPageTypesFromViewModel(PageViewModel viewModel, ViewModelInfo info = null)
        {
            Guard.ArgumentNotNull(viewModel, nameof(viewModel));
            var vmType = viewModel.GetType();

            // Page types are resolved once per view model type and cached; later calls return the
            // cached array whatever info is passed.
            if (this._mappings.ContainsKey(vmType))
            {
                return this._mappings[vmType];
            }
            else if (info != null && info.PageTypes != null && info.PageTypes.Any())
            {
                this._mappings.Add(vmType, info.PageTypes);
                return info.PageTypes;
            }
            else if (info is OverrideViewModelInfo vmInfo)
            {
                if (vmInfo.BaseType != null && vmInfo.BaseType.PageTypes != null && vmInfo.BaseType.PageTypes.Any())
                {
                    this._mappings.Add(vmType, vmInfo.BaseType.PageTypes);
                    return vmInfo.BaseType.PageTypes;
                }
                else if (vmInfo.BaseType != null)
                {
                    var type = _defaultPageTypeFromViewModelTypeResolver(vmInfo.BaseType.GetTypeByName());

                    if (type != null)
                    {
                        var types = new[] { type };
                        this._mappings.Add(vmType, types);
                        return types;
                    }
                }
            }

            var defaultType = _defaultPageTypeFromViewModelTypeResolver(vmType);

            if (defaultType != null)
            {
                var types = new[] { defaultType };
                this._mappings.Add(vmType, types);
                return types;
            }

            // Without any registered or conventionally named page an empty page is returned, and
            // it is not cached.
            return new Type[] { typeof(EmptyPage) };
        }

        /// <summary>
        /// Gets the page from view model type.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="info">The info.</param>
        /// <returns>IPage object</returns>
        /// <exception cref="Exception">
        /// ViewModel {info.Name} does not have registerd page
        /// or
        /// Type {firstPage.FullName} does not implement IUsecasePage and cannot be a part of a viewmodel's type array!
        /// </exception>
        protected virtual IUsecasePage GetPageFromViewModelType(PageViewModel model, ViewModelInfo info)
        {
            // first try to see if there are predefined pages
            var types = this.GetPageTypesFromViewModel(model, info);

            if (types == null || !types.Any())
            {
                // GetPageTypesFromViewModel never returns empty, so this error is not reached
                // through the default implementation.
                throw new Exception($"ViewModel {info.Name} does not have registerd page!");
            }

            var firstPage = types.First();
            var newPage = this.CreatePageInstance(firstPage);
            if (newPage == null)
            {
                throw new Exception($"Type {firstPage.FullName} does not implement IUsecasePage and cannot be a part of a viewmodel's type array!");
            }

            newPage.SetViewModel(model);

            return newPage;
        }

        /// <summary>
        /// Gets the information from viewmodel name.
        /// </summary>
        /// <param name="viewModelName">Name of the viewmodel.</param>
        /// <returns></returns>
        protected virtual ViewModelInfo GetInfoFromViewmodelName(string viewModelName)
        {
            return viewModelLocationProvider.GetInfo(viewModelName) as ViewModelInfo;
        }

        #endregion

        #region internalNavigation

        /// <summary>
        /// Gets the internal navigation.
        /// </summary>
        /// <value>
        /// The internal navigation.
        /// </value>
        private INavigation internalNavigation => this.navigationPage.Navigation;

        /// <summary>
        /// Gets the top page.
        /// </summary>
        /// <value>
        /// The top page.
        /// </value>
        private Page topPage => this.navigationStack[this.navigationStack.Count - 1];

        /// <summary>
        /// Gets the previous page.
        /// </summary>
        /// <value>
        /// The previous page.
        /// </value>
        private Page previousPage => this.navigationStack.Count > 1 ? this.navigationStack[this.navigationStack.Count - 2] : null;

        /// <summary>
        /// Gets the current view model.
        /// </summary>
        /// <value>
        /// The current view model.
        /// </value>
        private PageViewModel currentViewModel => this.topPage.BindingContext as PageViewModel;

        /// <summary>
        /// Gets the navigation stack.
        /// </summary>
        /// <value>
        /// The navigation stack.
        /// </value>
        private IReadOnlyList<Page> navigationStack => this.internalNavigation.NavigationStack;

        /// <summary>
        /// Handles the Popped event of the NavigationPage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavigationEventArgs"/> instance containing the event data.</param>
        protected virtual void NavigationPage_Popped(object sender, NavigationEventArgs e)
        {
            InActivityService?.Reset();

            if (e.Page.BindingContext is PageViewModel viewModel)
            {
                // UI events are locked while the pop is handled so bound commands do not fire
                // against a view model that may be cancelled.
                viewModel.LockUIEvents++;

                // A result task still waiting means the view model never produced a result, so
                // popping its page is treated as leaving the screen; a finished task means the
                // result was already delivered and only the step index is updated.
                if (viewModel.GetResultAsync().Status == TaskStatus.WaitingForActivation)
                {
                    if (viewModel is MultiPageViewModel multiStepVm)
                    {
                        this.UpdateCurrentPageIndex(multiStepVm, this.topPage);
                        // A wizard is cancelled only when none of its pages remain on the stack
                        // and the new top page is not one of its page types; going back from one
                        // step to another keeps the wizard alive.
                        if (!this.navigationStack.Any(p => this.ContainsPage(multiStepVm, p)))
                        {
                            //lets see if it's a page from this multiStepVm
                            var exists = this.CheckIfPageExistsInViewModel(multiStepVm, this.topPage);
                            if (!exists)
                            {
                                multiStepVm.CancelAsync();
                            }
                        }
                    }
                    else
                    {
                        // A single-page view model whose page is popped before it sets a result is
                        // cancelled, so anyone awaiting its result is released.
                        viewModel.CancelAsync();
                    }

                    viewModel.LockUIEvents--;
                }
                else
                {
                    // The cast yields null for a non-wizard view model, and UpdateCurrentPageIndex
                    // ignores null.
                    this.UpdateCurrentPageIndex(viewModel as MultiPageViewModel, this.topPage);
                    viewModel.LockUIEvents--;
                }
            }
        }

        /// <summary>
        /// Checks if page exists in view model.
        /// </summary>
        /// <param name="msvm">The MSVM.</param>
        /// <param name="topPage">The top page.</param>
        /// <returns><c>true</c> if page exists in viewModel, else<c> false</c></returns>
        protected virtual bool CheckIfPageExistsInViewModel(MultiPageViewModel msvm, Page topPage)
        {
            // check if vm has predefined pages
            var info = this.viewModelLocationProvider.GetInfo(msvm.GetType());
            if (info == null)
            {
                return false;
            }

            // Compares full type names, so a page counts as part of the wizard when its type is
            // one of the wizard's page types.
            return this.GetPageTypesFromViewModel(msvm)?.FirstOrDefault(x => x.FullName == topPage.GetType().FullName) != null;
        }

        /// <summary>
        /// Updates the index of the current page.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="page">The page.</param>
        internal void UpdateCurrentPageIndex(MultiPageViewModel viewModel, Page page)
        {
            if (viewModel != null && page != null)
            {
                if (!this._steps.ContainsKey(viewModel.GetType()))
                {
                    return;
                }

                var step = this._steps[viewModel.GetType()];

                // check if vm has predfined pages
                var type = step.PageTypes?.FirstOrDefault(p => p == page.GetType());
                if (type != null)
                {
                    // The index is taken from the step's own page type list, so a page type
                    // outside the wizard leaves the index unchanged.
                    step.CurrentPageIndex = Array.IndexOf(step.PageTypes, type);
                }
            }
        }

        /// <summary>
        /// Determines whether [contains page] [the specified page].
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="page">The page.</param>
        /// <returns><c>true</c> if [contains page] [the specified page]; otherwise, <c>false</c>.</returns>
        internal bool ContainsPage(MultiPageViewModel viewModel, Page page)
        {
            if (!this._steps.ContainsKey(viewModel.GetType()))
            {
                return false;
            }

            var step = this._steps[viewModel.GetType()];

            // Only cached page instances count, matched by type, so steps not yet visited are not
            // found.
            bool res = step.Pages?.Any(ucp => ucp?.Page.GetType() == page.GetType()) ?? false;

            return res;
        }

        /// <summary>
        /// Pops the top page asynchronous.
        /// </summary>
        /// <param name="animated">if set to <c>true</c> [animated].</param>
        internal async Task PopTopPageAsync(bool animated = true)
        {
            var removedPage = await this.internalNavigation.PopAsync(animated);
            // The popped page's view model is disposed and garbage collection runs.
            this.DestroyPage(removedPage);
        }

        /// <summary>
        /// Inserts the page before.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="before">The before.</param>
        internal void InsertPageBefore(IUsecasePage page, Page before)
        {
            var contentPage = page.Page;
            this.internalNavigation.InsertPageBefore(contentPage, before);
        }

        /// <summary>
        /// Pushes the page asynchronous.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="useModalNavigation">The use modal navigation.</param>
        /// <param name="animated">if set to <c>true</c> [animated].</param>
        /// <returns></returns>
        internal async Task<NavigationResult> PushPageAsync(IUsecasePage page, bool? useModalNavigation, bool animated = true)
        {
            InActivityService?.Reset();
            NavigationResult result = new NavigationResult();

            var actualPage = page.Page;
            var pageComparer = new XamarinPageEqualityComparer();
            // An explicit flag always decides; with no flag, a NavigationPage is pushed normally
            // and any other page modally.
            bool useModalForPush = this.UseModalNavigation(actualPage, useModalNavigation);

            if (useModalForPush)
            {
                await this.internalNavigation.PushModalAsync(actualPage);
            }
            else if (this.navigationPage.RootPage != null && this.navigationPage.RootPage.GetType() == actualPage.GetType())
            {
                await this.ReplaceRootAsync(actualPage);
            }
            else if (navigationStack.Contains(actualPage, pageComparer))
            {
                var pageToRemove = new List<Page>();
                // For a sub page no other sub pages are removed, so only the current top page is
                // popped below.
                if (actualPage is UsecaseSubPage)
                {
                    //Left empty, because the current page has also to be removed sub pages.
                }
                else
                {
                    // Starts below the top page and removes every sub page that does not match the
                    // target, so returning to a page drops the sub steps opened on top of it.
                    for (int i = internalNavigation.NavigationStack.Count - 2; i >= 0; i--)
                    {
                        var topPage = internalNavigation.NavigationStack[i];
                        if (topPage != null && topPage is UsecaseSubPage && !pageComparer.Equals(topPage, actualPage))
                        {
                            pageToRemove.Add(topPage);
                        }
                    }

                    for (int i = 0; i < pageToRemove.Count; i++)
                    {
                        internalNavigation.RemovePage(pageToRemove[i]);
                    }
                }

                // The top page is popped without animation; the target page is then pushed again
                // unless sub pages were removed for a wizard view model.
                await this.internalNavigation.PopAsync(false);

                if (!pageToRemove.Any() || !(actualPage.BindingContext is PageWizardViewModel))
                {
                    await this.navigationPage.PushAsync(actualPage);
                }
            }
            else
            {
                // The push goes through the detail navigation page of the main form, which
                // NavigateToStartAsync set to the same navigation page.
                var mainPage = this.CurrentApplication.GetMainForm() as MasterDetailPage;
                if (mainPage.Detail is NavigationPage navigationPage)
                {
                    await navigationPage.PushAsync(page.Page, animated);
                }
            }

            result.Success = true;
            return result;
        }

        /// <summary>
        /// Uses the modal navigation.
        /// </summary>
        /// <param name="currentPage">The current page.</param>
        /// <param name="useModalNavigationDefault">The use modal navigation default.</param>
        /// <returns></returns>
        internal bool UseModalNavigation(Page currentPage, bool? useModalNavigationDefault)
        {
            // Defaults to modal when the caller gives no preference and the page is not itself a
            // navigation page.
            var useModalNavigation = true;
            if (useModalNavigationDefault.HasValue)
            {
                useModalNavigation = useModalNavigationDefault.Value;
            }
            else
            {
                if (currentPage is NavigationPage)
                {
                    useModalNavigation = false;
                }
            }

            return useModalNavigation;
        }

        /// <summary>
        /// Replaces the Xamarin navigation root.
        /// </summary>
        /// <param name="page">The page.</param>
        protected virtual async Task ReplaceRootAsync(Page page)
        {
            // Inserting the new page below the old root and popping to it makes the new page the
            // root; the old root and everything above it leave the stack.
            var root = this.navigationPage.Navigation.NavigationStack[0];
            this.navigationPage.Navigation.InsertPageBefore(page, root);
            await this.navigationPage.Navigation.PopToRootAsync();
        }

        /// <summary>
        /// Called when [navigated from].
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="parameters">The parameters.</param>
        protected virtual void OnNavigatedFrom(object page, INavigationParameters parameters)
        {
            if (page != null)
            {
                this.InvokeViewAndViewModelAction<INavigatedAware>(page, (v) => v.OnNavigatedFrom(parameters));
            }
        }

        /// <summary>
        /// Called when [navigated to].
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="parameters">The parameters.</param>
        protected virtual void OnNavigatedTo(object page, INavigationParameters parameters)
        {
            if (page != null)
            {
                this.InvokeViewAndViewModelAction<INavigatedAware>(page, (v) => v.OnNavigatedTo(parameters));
            }
        }

        /// <summary>
        /// Invokes the view and view model action.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="view">The view.</param>
        /// <param name="action">The action.</param>
        protected virtual void InvokeViewAndViewModelAction<T>(object view, Action<T> action)
            where T : class
        {
            // The action runs on the view and, separately, on its binding context, so both receive
            // it when both implement T.
            if (view is T viewAsT)
            {
                action(viewAsT);
            }

            if (view is BindableObject bindableObject && bindableObject.BindingContext is T viewModelAsT)
            {
                action(viewModelAsT);
            }
        }

        #endregion

        /* MULTIPAGE VM CODE */

        /// <summary>
        /// Internals the navigate to page asynchronous.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="pageName">Name of the page.</param>
        /// <returns></returns>
        protected virtual async Task<NavigationResult> InternalNavigateToPageAsync(MultiPageViewModel viewModel, string pageName)
        {
            var current = viewModel.GetType();
            NavigationResult output = new NavigationResult();
            if (!_mappings.ContainsKey(current))
            {
                if (!TryToFind(viewModel))
                {
                    output.Error = $"Cannot find page type named {pageName} in this viewmodel {current.FullName}";
                    debug?.LogAlways(new CoreException(output.Error));
                    return output;
                }
            }

            // A page is first looked up by its short type name among the view model's mapped
            // pages.
            Type type = _mappings[current].Where(t => t.Name == pageName) ?.FirstOrDefault();

            if (type == null)
            {
                try
                {
                    // Without a match the name is resolved as a type name, which covers the
                    // assembly qualified name passed by the Type overload; a failure is logged and
                    // ends in the not-found error.
                    Type pageType = pageName.GetTypeBy();
                    if (pageType != null)
                    {
                        var res = await this.InternalNavigateToPageAsync(viewModel, pageType);

                        return res;
                    }
                }
                catch (Exception ex)
                {
                    debug.Log(ADebugLevel.Error, "InternalNavigateToPageAsync FallBack", ex);
                }
            }

            if (type == null)
            {
                output.Error = $"Cannot find page type named {pageName} in this viewmodel {current.FullName}";
                debug?.LogAlways(new CoreException(output.Error));
                return output;
            }

            var result = await this.InternalNavigateToPageAsync(viewModel, type);
            return result;
        }

        /// <summary>
        /// Internals the navigate to page asynchronous.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="pageType">Type of the page.</param>
        /// <returns>Navigation result</returns>
        protected virtual async Task<NavigationResult> InternalNavigateToPageAsync(MultiPageViewModel viewModel, Type pageType)
        {
            NavigationResult output = new NavigationResult();

            // This overload pushes a fresh page bound to the view model without checking that the
            // type belongs to the wizard or updating the step index.
            var page = this.CreatePageInstance(pageType);
            page.SetViewModel(viewModel);
            await this.PushPageAsync(page, false, true);
            output.Success = true;
            return output;
        }

        /// <summary>
        /// Tries to find.
        /// </summary>
        /// <param name="current">The current.</param>
        /// <returns></returns>
        private bool TryToFind(PageViewModel current)
        {
            var info = this.viewModelLocationProvider.GetInfo(current.GetType()) as ViewModelInfo;

            var types = GetPageTypesFromViewModel(current, info);
            return types != null && types.Count() > 0;
        }

        /// <summary>
        /// Internals the navigate to page asynchronous.
        /// </summary>
        /// <param name="current">The current.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <returns>Navigation result</returns>
        protected virtual Task<NavigationResult> InternalNavigateToPageAsync(MultiPageViewModel current, int pageIndex)
        {
            var currentStep = this._steps[current.GetType()];

            NavigationResult output = new NavigationResult();

            // Valid indices run from 0 to PageCount minus one; for four pages, 0 to 3.
            if (pageIndex < 0 || pageIndex >= currentStep.PageCount)
            {
                output.Error = $"Cannot navigate to requested page index {pageIndex}, it is outside the bounds of this viewmodel (0-{currentStep.PageCount - 1})";
                debug?.LogAlways(new CoreException(output.Error));
                return Task.FromResult(output);
            }

            currentStep.CurrentPageIndex = pageIndex;
            Type pageType = this._mappings[current.GetType()][pageIndex];

            return InternalNavigateToPageAsync(current, pageType);
        }

        /// <summary>
        /// Internals the navigate to page asynchronous.
        /// </summary>
        /// <param name="current">The current.</param>
        /// <param name="pageType">Type of the page.</param>
        /// <param name="skipValidation">if set to <c>true</c> [skip validation].</param>
        /// <returns>Navigation result</returns>
        protected virtual async Task<NavigationResult> InternalNavigateToPageAsync(MultiPageViewModel current, Type pageType, bool skipValidation = false)
        {
            NavigationResult output = new NavigationResult();

            // The page type must be one of the view model's mapped types; its position becomes the
            // current step index.
            int index = Array.IndexOf(this._mappings[current.GetType()], pageType);
            if (index >= 0)
            {
                bool hasStep = this._steps.ContainsKey(current.GetType());
                if (!hasStep)
                {
                    // Registers the wizard steps on first use when the view model was shown
                    // without going through InternalIntitalizeAndShowAsync.
                    SetupMultiStep(current, current.GetType(), pageType);
                }

                MultiStepInfo step = this._steps[current.GetType()];
                step.CurrentPageIndex = index;
                // Uses the cached page for this step when one exists, so returning to a step keeps
                // the page instance.
                await PushPageAsync(InternalNavigateToPage(current, false), false, true);
                output.Success = true;
                return output;
            }

            output.Error = $"Page Type {pageType.FullName} is not present in this viewmodel";
            debug?.LogAlways(new CoreException(output.Error));

            return output;
        }

        /// <summary>
        /// Internals the navigate to page.
        /// </summary>
        /// <param name="current">The current.</param>
        /// <param name="reload">if set to <c>true</c> [reload].</param>
        /// <returns>IUsecasePage</returns>
        /// <exception cref="ArgumentOutOfRangeException">CurrentPageIndex</exception>
        /// <exception cref="Exception">Type {pageType.FullName} does not implement IUsecasePage and cannot be a part of a viewmodel's type array!</exception>
        protected IUsecasePage InternalNavigateToPage(MultiPageViewModel current, bool reload = false)
        {
            MultiStepInfo currentStep = this._steps[current.GetType()];

            // The upper check allows an index equal to the number of page types, which the array
            // access below then rejects with an index error.
            if (currentStep.CurrentPageIndex < 0 || currentStep.CurrentPageIndex > currentStep.PageTypes.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(currentStep.CurrentPageIndex));
            }

            IUsecasePage page = currentStep.Pages[currentStep.CurrentPageIndex];

            // Page instances are created lazily per step and cached in the step info; reload
            // forces a new instance.
            if (page == null || reload)
            {
                var pageType = this._mappings[current.GetType()][currentStep.CurrentPageIndex];
                page = this.CreatePageInstance(pageType);
                currentStep.Pages[currentStep.CurrentPageIndex] = page ?? throw new Exception($"Type {pageType.FullName} does not implement IUsecasePage and cannot be a part of a viewmodel's type array!");
            }

            page.SetViewModel(current);

            return page;
        }

        /// <summary>
        /// Internals the navigate to viewmodel asynchronous.
        /// </summary>
        /// <param name="useModalNavigation">The use modal navigation.</param>
        /// <param name="uri">The URI.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Navigation result</returns>
        protected internal virtual async Task<NavigationResult> InternalNavigateToViewModelAsync(bool? useModalNavigation, Uri uri, NavigationParameters parameter = null)
        {
            var uriParser = new NavigationUriParser();
            var segments = uriParser.GetUriSegments(uri);

            // Only the first segment of the link is used; it names the view model and carries its
            // parameters.
            string nextSegment = segments.Dequeue();

            var viewModelType = this.CreateViewModelFromSegment(uriParser.GetSegmentName(nextSegment));

            var pageParameters = uriParser.GetSegmentParameters(nextSegment, parameter) as NavigationParameters;

            // Fills known parameters from the session before the view model is initialized.
            pageParameters.UpdateKnowParametars(this.Session);

            return await this.InternalNavigateToViewModelAsync(useModalNavigation, viewModelType, pageParameters);
        }

        protected virtual Type CreateViewModelFromSegment(string segment)
        {
            var info = GetInfoFromViewmodelName(segment);
            if (info != null)
            {
                return info.GetTypeByName();
            }

            // An unknown segment name opens the default view model instead of failing.
            return typeof(DefaultViewModel);
        }

        /// <summary>
        /// Navigates to view model asynchronously.
        /// </summary>
        /// <param name="useModalNavigation">The use modal navigation.</param>
        /// <param name="viewModelName">Name of the view model.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Navigation result</returns>
        protected internal virtual async Task<NavigationResult> InternalNavigateToViewModelAsync(bool? useModalNavigation, string viewModelName, NavigationParameters parameter = null)
        {
            // An unknown name makes GetInfoFromViewmodelName return null, and the call on it then
            // fails.
            Type viewModelType = this.GetInfoFromViewmodelName(viewModelName).GetTypeByName();

            return await this.InternalNavigateToViewModelAsync(useModalNavigation, viewModelType, parameter);
        }

        /// <summary>
        /// Internals the navigate to view model asynchronous.
        /// </summary>
        /// <param name="useModalNavigation">if set to <c>true</c> [use modal navigation].</param>
        /// <param name="viewModelType">Type of the view model.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Navigation Result</returns>
        /// <exception cref="Exception">ViewModel is not registerd : {viewModelType.AssemblyQualifiedName})</exception>
        protected internal virtual async Task<NavigationResult> InternalNavigateToViewModelAsync(bool? useModalNavigation, Type viewModelType, NavigationParameters parameter = null)
        {
            Guard.ArgumentNotNull(viewModelType, nameof(viewModelType));
            var info = this.viewModelLocationProvider.GetInfo(viewModelType) as ViewModelInfo;
            if (info == null)
            {
                throw new Exception($"ViewModel is not registerd : {viewModelType.AssemblyQualifiedName})");
            }

            return await this.InternalNavigateToViewModelAsync(useModalNavigation, info, parameter);
        }

        /// <summary>
        /// Internals the navigate to view model asynchronous.
        /// </summary>
        /// <param name="useModalNavigation">if set to <c>true</c> [use modal navigation].</param>
        /// <param name="info">The information.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        protected internal virtual async Task<NavigationResult> InternalNavigateToViewModelAsync(bool? useModalNavigation, ViewModelInfo info, NavigationParameters parameter = null)
        {
            NavigationResult result = new NavigationResult();

            PageViewModel viewModel = await this.InternalNavigateToViewModelAsyncInner(useModalNavigation, info, parameter);
            if (viewModel == null)
            {
                result.Error = "initialization of view model failed!";
                result.Success = false;
                return result;
            }

            // With a loading screen, this call waits until the view model produces its result or
            // is cancelled, then removes its pages; without one it returns as soon as the page is
            // shown.
            if (info.ShowLoading)
            {
                try
                {
                    try
                    {
                        await viewModel.GetResultAsync();
                    }
                    catch (TaskCanceledException)
                    {
                    }
                }
                finally
                {
                    await RemoveVmPagesAsync(viewModel);
                }
            }

            result.Success = true;
            return result;
        }

        /// <summary>
        /// Internals the navigate to view model asynchronous inner.
        /// </summary>
        /// <param name="useModalNavigation">The use modal navigation.</param>
        /// <param name="info">The info.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Navigation result</returns>
        protected internal virtual async Task<PageViewModel> InternalNavigateToViewModelAsyncInner(bool? useModalNavigation, ViewModelInfo info, NavigationParameters parameter = null)
        {
            // The side menu is closed before any navigation so the new page is not hidden behind
            // it.
            if (deviceService != null && deviceService.MenuOpen == true)
            {
                deviceService.MenuOpen = false;
            }

            Guard.ArgumentNotNull(info, nameof(info));
            var viewModelType = info.GetTypeByName();
            if (info.ShowLoading)
            {
                var bus = await this.deviceService.SetLoadingAsync(() =>
                    this.InternalIntitalizeAndShowAsync(useModalNavigation, viewModelType, info, parameter));
                return bus;
            }
            else
            {
                var result = await this.InternalIntitalizeAndShowAsync(useModalNavigation, viewModelType, info, parameter);
                return result;
            }
        }

        /// <summary>
        /// Internals the intitalize and show asynchronous.
        /// </summary>
        /// <param name="useModalNavigation">The use modal navigation.</param>
        /// <param name="viewModelType">The view model asynchronous.</param>
        /// <param name="info">The information.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>
        /// View Model object
        /// </returns>
        protected internal virtual async Task<PageViewModel> InternalIntitalizeAndShowAsync(bool? useModalNavigation, Type viewModelType, ViewModelInfo info, NavigationParameters parameter = null)
        {
            // The local variable shadows the currentViewModel property, which still refers to the
            // view model on top of the stack.
            PageViewModel currentViewModel = this.viewModelLocationProvider.GetViewModel<PageViewModel>(viewModelType);
            currentViewModel.IsStarted = false;

            // The previous top view model is suspended before the new one initializes;
            // RemoveVmPagesAsync later resumes whatever page ends up on top.
            if (this.currentViewModel != null)
            {
                await this.currentViewModel.SuspendAsync();
            }

            var navigationResult = await currentViewModel.InitializeAsync(parameter ?? new DefaultNavigationParameters());
            bool isIntialized = navigationResult;
            // A failed initialization pushes no page and returns null, which callers report as
            // failed navigation or a default result.
            if (!isIntialized)
            {
                this.debug.LogAlways(new CoreException("Initialize view model failed " + viewModelType.FullName));
                if (this.currentViewModel != null)
                {
                    await this.currentViewModel.ResumeAsync();
                }

                return null;
            }

            // UI events stay locked from page creation until the push is done, so the page does
            // not fire commands into a half-started view model.
            currentViewModel.LockUIEvents++;

            var page = this.GetPageFromViewModelType(currentViewModel, info);
            // Registers wizard steps before StartAsync so the view model can navigate between its
            // pages while starting; non-wizard view models are skipped.
            this.SetupMultiStep(currentViewModel as MultiPageViewModel, viewModelType, page, info);

            PageViewModel cvm = currentViewModel;
            IUsecasePage p = page;

            bool resultStarting = await currentViewModel.StartAsync();
            // The page and view model share the start result, so a failed start is visible on
            // both.
            p.IsStarted = cvm.IsStarted = resultStarting;

            cvm = null; //just to nullify the variable
            p = null; //just to nullify the variable

            page.OnViewModelStart();

            try
            {
                await this.PushPageAsync(page, useModalNavigation);
            }
            catch (Exception ex)
            {
                debug.LogAlways(ex);
                // A failed push shows a default page and hands the exception to the device
                // service, and the view model is still returned.
                await HandlePageExceptionAsync(ex);
            }

            currentViewModel.LockUIEvents--;
            return currentViewModel;
        }

        /// <summary>
        /// Handles the page exception asynchronous.
        /// </summary>
        /// <param name="ex">The ex.</param>
        protected virtual async Task HandlePageExceptionAsync(Exception ex)
        {
            // Shows the default view model's page first so the user is not left on a broken screen
            // while the error is shown.
            await this.PushPageAsync(this.GetPageFromViewModelType(new DefaultViewModel(), null), false, true);
            await this.deviceService.HandleExceptionAsync(ex);
        }

        /// <summary>
        /// Setups the multi step.
        /// </summary>
        /// <param name="targetVm">The target vm.</param>
        /// <param name="viewModelType">Type of the view model.</param>
        /// <param name="page">The page.</param>
        /// <param name="info">The information.</param>
        protected internal void SetupMultiStep(MultiPageViewModel targetVm, Type viewModelType, IUsecasePage page, ViewModelInfo info = null)
        {
            this.SetupMultiStep(targetVm, viewModelType, page.GetType(), info);
        }

        protected internal void SetupMultiStep(MultiPageViewModel targetVm, Type viewModelType, Type pageType, ViewModelInfo info = null)
        {
            if (targetVm == null)
            {
                return;
            }

            //add only if information is already not contained.
            if (!this._steps.ContainsKey(viewModelType))
            {
                //register pages and vm
                var pageTypes = GetPageTypesFromViewModel(targetVm, info);

                if (pageTypes != null)
                {
                    // The step info starts at the given page type within the list of page types.
                    this._steps.Add(viewModelType, new MultiStepInfo(pageType, pageTypes));
                }
            }
            else
            {
                var step = this._steps[viewModelType];
                step.CurrentPageIndex = 0;
            }
        }

        /// <summary>
        /// Removes the pages from navigation page.
        /// </summary>
        /// <param name="pagesToRemove">The pages to remove.</param>
        protected virtual void RemovePagesFromNavigationPage(List<Page> pagesToRemove)
        {
            if (pagesToRemove == null || !pagesToRemove.Any())
            {
                return;
            }

            // Each page is removed and destroyed on its own; a failure on one page is ignored so
            // the rest are still removed.
            foreach (var page in pagesToRemove)
            {
                try
                {
                    this.navigationPage.Navigation.RemovePage(page);
                    this.DestroyPage(page);
                }
                catch
                {
                    //ignore
                }
            }
        }

        /// <summary>
        /// Destroys the page
        /// </summary>
        /// <param name="page">The page.</param>
        /// <exception cref="CoreException">Debug</exception>
        protected virtual void DestroyPage(Page page)
        {
            try
            {
                try
                {
                    page?.Behaviors?.Clear();
                    // A view model that a page left on the stack still shows is kept.
                    if (page?.BindingContext is PageViewModel viewModel && !this.navigationStack.Any(p => p.BindingContext == viewModel))
                    {
                        viewModel.Dispose();
                    }

                    page = null;
                }
                catch (Exception e)
                {
                    debug.LogAlways(e);
                    // A failure while destroying is logged and rethrown, wrapped, to the caller;
                    // garbage collection still runs.
                    throw new CoreException("Debug", e);
                }
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Removes the vm pages.
        /// </summary>
        /// <param name="vm">The vm.</param>
        protected virtual async Task RemoveVmPagesAsync(PageViewModel vm)
        {
            if (vm == null)
            {
                return;
            }

            var topPageVm = this.topPage?.BindingContext as PageViewModel;
            if (topPageVm != null)
            {
                // Pops every page bound to the finished view model, including wizard pages stacked
                // under the top one, so a multi-step view model leaves no pages behind; the loop
                // stops at the first page bound to another view model, which is then resumed; it also
                // stops at the root page.
                while (topPageVm == vm && this.navigationStack.Count > 1)
                {
                    var previousPageVm = this.previousPage?.BindingContext as PageViewModel;
                    // Pages of the same view model directly below the top are removed without
                    // animation first, so only one visible pop happens per run of pages.
                    while (previousPageVm != null && previousPageVm == vm)
                    {
                        this.internalNavigation.RemovePage(this.previousPage);
                        previousPageVm = this.previousPage?.BindingContext as PageViewModel;
                    }

                    await this.internalNavigation.PopAsync();
                    topPageVm = this.topPage?.BindingContext as PageViewModel;
                }

                // A view model that holds the root page stays on screen, so it is neither resumed
                // nor disposed.
                if (topPageVm == vm)
                {
                    return;
                }

                // The page now on top belongs to the screen that started this navigation; it was
                // suspended before the new view model was shown, so it is resumed here.
                await topPageVm.ResumeAsync();
            }

            // The view model is disposed after its pages are gone, so no visible page is still
            // bound to a disposed view model.
            vm.Dispose();
            GC.Collect();
        }

        protected virtual IUsecasePage CreatePageInstance(Type pageType)
        {
            // A type that does not implement IUsecasePage yields null, which callers turn into a
            // descriptive error.
            return Activator.CreateInstance(pageType) as IUsecasePage;
        }

        protected virtual void SetMainPageFromException(Exception ex)
        {
            this.CurrentApplication.SetMainForm(new ContentPage
            {
                Content = new StackLayout
                {
                    Padding = new Thickness(40),
                    Children =
                    {
                        new Label
                        {
                            // The bold title shows the exception type name; the full exception
                            // text goes below it in a scroll view.
                            Text = ex?.GetType()?.Name ?? "Unknown Error encountered",
                            FontAttributes = FontAttributes.Bold,
                            HorizontalOptions = LayoutOptions.Center
                        },
                        new ScrollView
                        {
                            Content = new Label
                            {
                                Text = $"{ex}",
                                LineBreakMode = LineBreakMode.WordWrap
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Finds a page by naming convention in the view model's assembly: every "ViewModel" in the
        /// full name becomes "Page", so a.b.OrderViewModel maps to a.b.OrderPage.
        /// </summary>
        private static Func<Type, Type> _defaultPageTypeFromViewModelTypeResolver = viewModelType =>
        {
            var viewModelFullName = viewModelType.FullName;
            var pageFullName = viewModelFullName.Replace("ViewModel", "Page");
            var pageAssemblyName = viewModelType.GetTypeInfo().Assembly.FullName;
            var viewName = $"{pageFullName}, {pageAssemblyName}";
            var type = viewName.GetTypeBy();

            return type;
        };
    }
}
