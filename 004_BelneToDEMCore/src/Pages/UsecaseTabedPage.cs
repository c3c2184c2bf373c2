/*
 * Tabbed page with the same view-model wiring as BaseContentPage. SetViewModel attaches the
 * listener, sets BindingContext and binds Title, and appearing or disappearing re-attaches or
 * detaches the listener and notifies the view model. It has no template, no tracking and no
 * subscribe hooks.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Pages
{
    public class UsecaseTabedPage : TabbedPage, IUsecasePage
    {
        public BelneTo.DEM.Core.ViewModels.ViewModel ViewModel { get; protected set; }

        /// <summary>
        /// Get instance of Page
        /// </summary>
        /// <value>The page.</value>
        public Page Page => this;

        public virtual void OnViewModelStart()
        {

        }

        /// <summary>
        /// A null argument keeps the current ViewModel but detaches its listener.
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
                this.BindingContext = viewModel;
                OnBindingContextSet(viewModel as ViewModels.PageViewModel);
                ViewModelChanged(viewModel);
            }
        }

        /// <summary>
        /// No binding is made when PageTitle is empty at call time.
        /// </summary>
        protected void OnBindingContextSet(ViewModels.PageViewModel viewModel)
        {
            if (viewModel == null) return;

            if (!string.IsNullOrWhiteSpace(viewModel.PageTitle))
            {
                this.SetBinding(TitleProperty, new Binding(nameof(viewModel.PageTitle)));
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }
            ViewModel.OnViewDisappearing();
        }

        /// <summary>
        /// ViewModel is used here without a null check, so SetViewModel must receive a non-null
        /// view model before the page first appears.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Removing before adding keeps a single subscription across repeated appearances.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ViewModel.OnViewAppearing();
        }

        protected virtual void ViewModelChanged(ViewModels.ViewModel viewModel)
        {

        }

        /// <summary>
        /// Empty by default; subclasses override it to react to view-model property changes while
        /// the page is shown.
        /// </summary>
        protected virtual void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Can start page initialization. Used if Page uses tabbed pages and you must call OnViewModelStart at exact time
        /// </summary>
        public bool IsStarted { get; set; }
    }
}
