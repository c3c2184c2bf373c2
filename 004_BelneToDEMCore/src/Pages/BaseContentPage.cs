/*
 * Base page that resolves a tracker, picks a control template by key and wires up a view model.
 * SetViewModel makes the view model the binding context and listens to its PropertyChanged.
 * OnAppearing and OnDisappearing re-attach and detach that listener, run the subclass subscribe
 * hooks once per cycle and notify the view model, and appearing also reports a page view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Pages
{
    public abstract class BaseContentPage : ContentPage, IUsecasePage
    {
        protected readonly DelayTaskExecutionHelper delayTaskExecutionHelper;
        protected readonly ITracker tracker;

        #region Public Properties
        protected virtual string ControlTemplateKey { get; }
        protected string PageName { get; set; }
        #endregion  

        /// <summary>
        /// The explicit cast throws if the current DEMApplication does not implement IApplication.
        /// </summary>
        public BaseContentPage() : this((IApplication)DEMApplication.Current) { }

		/// <summary>
		/// Lets the subclass hooks run once per appear/disappear pair, even if either event
		/// repeats.
		/// </summary>
		protected bool isSubscribedToEventHandlers = false;

		/// <summary>
		/// Gets the app.
		/// </summary>
		public IApplication App { get; }

        public ControlTemplate PageTemplate { get; protected set; }

        public BaseContentPage(IApplication app)
        {
            App = app;
            tracker = App.ResolveService<ITracker>();
            // Uses the runtime type, so a subclass page reports its own class name rather than
            // BaseContentPage.
            PageName = (this.GetType().UnderlyingSystemType != null) ? this.GetType().UnderlyingSystemType.Name : string.Empty;
            // ControlTemplateKey is virtual and is read here, so an override runs before the
            // subclass constructor and cannot rely on its fields. An empty key falls back to the
            // configured main-page template key.
            if (string.IsNullOrWhiteSpace(ControlTemplateKey))
            {
                ControlTemplateKey = App.Config.FactoryConfig_Display_Main_Page_Template;
            }
            if (!string.IsNullOrWhiteSpace(ControlTemplateKey) && PageTemplate == null)
            {
                // The template comes from Application.Current.Resources, not App.Resources.
                PageTemplate = Application.Current.Resources.TryGetValue<ControlTemplate>(ControlTemplateKey, null);
            }
            if (PageTemplate != null && ControlTemplate == null)
            {
                ControlTemplate = PageTemplate;
            }
            delayTaskExecutionHelper = new DelayTaskExecutionHelper(App.Config, App.Logger);
        }


        /// <summary>
        /// Acts only when the main page is a MasterDetailPage with a NavigationPage detail, and
        /// only when that bar's background differs from the BackgroundColor resource.
        /// </summary>
        protected virtual void OnUpdateTheme(string name = null)
        {
            var color = App.Resources.TryGetValue("BackgroundColor", Color.Silver);
            if (Application.Current.MainPage is Xamarin.Forms.MasterDetailPage md && md.Detail is Xamarin.Forms.NavigationPage navPage)
            {
                if (color != navPage.BarBackgroundColor)
                {

                    navPage.BarBackgroundColor = App.Resources.TryGetValue("BackgroundColor", Color.Silver);
                    navPage.BarTextColor = App.Resources.TryGetValue("OpositColor", Color.Black);
                }
            }
        }

        protected virtual void SetHasBackButton(bool value)
        {
            NavigationPage.SetHasBackButton(this, value);
        }


        public ViewModels.ViewModel ViewModel { get; protected set; }

        /// <summary>
        /// The previous view model is detached first. A null argument only detaches it, leaving
        /// ViewModel and BindingContext as they were.
        /// </summary>
        public void SetViewModel(ViewModels.ViewModel viewModel)
        {
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }
            if (viewModel != null)
            {
                ViewModel = viewModel;
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;
                // BindingContext must be set before the title binding, because the binding path
                // resolves against it.
                this.BindingContext = viewModel;
                OnBindingContextSet(viewModel as ViewModels.PageViewModel);
                ViewModelChanged(viewModel);
            }
        }
        protected void OnBindingContextSet(ViewModels.PageViewModel viewModel)
        {
            if (viewModel == null) return;

            // If PageTitle is empty at this moment, no binding is made, so a title assigned later
            // on the view model never reaches Title.
            if (!string.IsNullOrWhiteSpace(viewModel.PageTitle))
            {
                this.SetBinding(TitleProperty, new Binding(nameof(viewModel.PageTitle)));
            }
        }

        public Page Page => this;

        /// <summary>
        /// To be called when ViewModel are fully initialized and ready to start to perform their operations
        /// </summary>
        public virtual void OnViewModelStart()
        {

        }
        public bool IsStarted { get; set; }

        protected virtual void SubscribeEventHandlers()
        {

        }

        protected virtual void UnsubscribeEventHandlers()
        {

        }

        /// <summary>
        /// The view model is told it disappeared only after its listener and the subclass hooks
        /// have been removed.
        /// </summary>
        protected override void OnDisappearing()
        {
            delayTaskExecutionHelper?.Dispose();
            base.OnDisappearing();
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }
            if (isSubscribedToEventHandlers)
            {
                UnsubscribeEventHandlers();
                isSubscribedToEventHandlers = false;
            }
            ViewModel?.OnViewDisappearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (ViewModel != null)
            {
                // Re-attaches the listener that OnDisappearing removed. Removing it first avoids a
                // double subscription on the first appearance after SetViewModel.
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            }
            if (!isSubscribedToEventHandlers)
            {
                SubscribeEventHandlers();
                isSubscribedToEventHandlers = true;
            }
            ViewModel?.OnViewAppearing();

            // Tracking needs both a resolved tracker and a view model. The event carries the
            // view-model type name and a Campaignid entry, which may hold null.
            if (tracker != null && ViewModel != null)
            {
                string viewmodel = ViewModel?.GetType().UnderlyingSystemType?.Name ?? "Unknown";
                Dictionary<string, string> data = new Dictionary<string, string>();
                data.Add("Campaignid", ViewModel?.Campaignid);
                App.Track(viewmodel, PageName, data);
            }
        }

        protected virtual void ViewModelChanged(ViewModels.ViewModel viewModel)
        {

        }

        protected virtual void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Returns the first match found by name among the page's internal children, or null if
        /// none matches.
        /// </summary>
        public T FindTemplateElementByName<T>(string name) where T : Element
        {
            T element;
            foreach (var child in (this as IPageController).InternalChildren)
            {
                element = child.FindByName<T>(name);
                if (element != null)
                    return element;
            }
            return default(T);
        }

        protected virtual void DelayTaskExecutionWithCancellation(
            Func<Task<bool>> func,
            CancellationTokenSource taskSource = null)
        {
            delayTaskExecutionHelper?.DelayTaskExecution(func, taskSource);
        }
    }
}
