/*
 * Navigation by view model. INavigationService joins the wizard contract, fixed to
 * MultiPageViewModel, with navigation by generic type, Type, name string or Uri, and most of its
 * calls return NavigationResult, though the TResult overloads return a class-constrained result
 * instead. INavigationServiceExtension adds navigation from a ViewModelInfo and page removal by
 * view type. INavigationServiceWizard moves between named or typed pages of a current view model,
 * back, forward and to the root.
 */
using BelneTo.DEM.Core.ViewModels;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Core
{
    public interface INavigationService : INavigationServiceWizard<MultiPageViewModel>, IApplicationService
    {
        /// <summary>
        /// Used for back call uri iniciate. This prop is set and clered on Facebook login
        /// </summary>
        Uri RedirectUri { get; set; }
        void SetRedirectUri(string uri);
        /// <summary>
        /// Because useModalNavigation is a nullable bool, a caller can pass null as well as true or
        /// false.
        /// </summary>
        Task<NavigationResult> NavigateToAsync<TViewModel>(bool? useModalNavigation, NavigationParameters parameter = null) where TViewModel : ViewModel;
        Task<NavigationResult> NavigateToAsync<TViewModel>(NavigationParameters parameter = null) where TViewModel : ViewModel;
        Task<NavigationResult> NavigateToAsync(Type type, NavigationParameters parameter = null);

        Task<NavigationResult> NavigateToAsync(string viewModelName, NavigationParameters parameter = null);
        Task<NavigationResult> NavigateToAsync(Uri uri, NavigationParameters parameter = null);


        Task<TResult> NavigateToAsync<TResult>(Type viewModel, NavigationParameters parameter = null) where TResult : class;
        Task<TResult> NavigateToAsync<TViewModel, TResult>(NavigationParameters parameter = null) where TViewModel : ViewModel where TResult : class;

        Task<NavigationResult> NavigateToParentAsync(NavigationParameters parameter = null);
    }

    public interface INavigationServiceExtension
    {
        Task<NavigationResult> NavigateToAsync(ViewModelInfo info, NavigationParameters parameter = null);
        void RemovePageFromNavigationStack<TView>();
        void RemovePageFromNavigationStackNot<TView>();

        MultiStepInfo GetCurrentStep(MultiPageViewModel current);

        /// <summary>
        /// This member is marked Obsolete, so calls to it compile with a warning.
        /// </summary>
        [Obsolete]
        void Clear(MultiPageViewModel current);
    }


    public interface INavigationServiceWizard<TViewModel>
    {
        Task<NavigationResult> NavigateToAsync(TViewModel current, string pageName);
        Task<NavigationResult> NavigateToAsync(TViewModel current, Type pageType);

        Task<NavigationResult> NavigateToRootAsync();
 

        /// <summary>
        /// current defaults to default(TViewModel), so callers can omit the argument.
        /// </summary>
        Task<NavigationResult> NavigateBackAsync(TViewModel current = default(TViewModel));
        Task<NavigationResult> NavigateForwardAsync(TViewModel current);

    }
}
