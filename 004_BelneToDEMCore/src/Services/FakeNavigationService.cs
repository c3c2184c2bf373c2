/*
 * Implements the navigation interface with no real navigation. Each NavigationResult overload
 * returns the already-completed task built by NotNavigated. The two typed-result overloads
 * complete with null. The only state is RedirectUri, which only SetRedirectUri fills, after
 * mapping a deep link to a relative navigation URI.
 */
using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core.ViewModels;

namespace BelneTo.DEM.Core.Services
{
    /// <summary>
    /// Stands in while no navigation service is registered: it goes nowhere and every navigation
    /// reports failure.
    /// </summary>
    public class FakeNavigationService : INavigationService
    {
        public Uri RedirectUri { get; set; }

        public void SetRedirectUri(string uri)
        {
            RedirectUri = NavigationUriParser.Map(new Uri(uri));
        }

        public Task<NavigationResult> NavigateToAsync<TViewModel>(bool? useModalNavigation, NavigationParameters parameter = null) where TViewModel : ViewModel { return NotNavigated(); }

        public Task<NavigationResult> NavigateToAsync<TViewModel>(NavigationParameters parameter = null) where TViewModel : ViewModel { return NotNavigated(); }

        public Task<NavigationResult> NavigateToAsync(Type type, NavigationParameters parameter = null) { return NotNavigated(); }

        public Task<NavigationResult> NavigateToAsync(string viewModelName, NavigationParameters parameter = null) { return NotNavigated(); }

        public Task<NavigationResult> NavigateToAsync(Uri uri, NavigationParameters parameter = null) { return NotNavigated(); }

        /// <summary>
        /// The typed-result overloads report nothing through a NavigationResult, so a caller sees
        /// only a null result and must check for it.
        /// </summary>
        public Task<TResult> NavigateToAsync<TResult>(Type viewModel, NavigationParameters parameter = null) where TResult : class { return Task.FromResult<TResult>(null); }

        public Task<TResult> NavigateToAsync<TViewModel, TResult>(NavigationParameters parameter = null) where TViewModel : ViewModel where TResult : class { return Task.FromResult<TResult>(null); }

        public Task<NavigationResult> NavigateToParentAsync(NavigationParameters parameter = null) { return NotNavigated(); }

        public Task<NavigationResult> NavigateToAsync(MultiPageViewModel current, string pageName) { return NotNavigated(); }

        public Task<NavigationResult> NavigateToAsync(MultiPageViewModel current, Type pageType) { return NotNavigated(); }

        public Task<NavigationResult> NavigateToRootAsync() { return NotNavigated(); }

        public Task<NavigationResult> NavigateBackAsync(MultiPageViewModel current = null) { return NotNavigated(); }

        public Task<NavigationResult> NavigateForwardAsync(MultiPageViewModel current) { return NotNavigated(); }

        /// <summary>
        /// Every NavigationResult overload goes through this method, so overriding it changes what
        /// all of them report. A new result object is created on each call.
        /// </summary>
        protected virtual Task<NavigationResult> NotNavigated()
        {
            return Task.FromResult(new NavigationResult { Success = false, Error = "No navigation service is registered." });
        }
    }
}
