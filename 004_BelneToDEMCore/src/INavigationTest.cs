/*
 * A simpler navigation contract than INavigationService: plain Task results, navigation by generic
 * type or Type with an optional untyped parameter, back navigation and InitializeAsync.
 * IPageViewmModel exposes a view model's Xamarin.Forms Page.
 */
namespace BelneTo.DEM.Core
{
    using BelneTo.DEM.Core.ViewModels;
    using System;

    public interface INavigationTest : IApplicationService
    {
        System.Threading.Tasks.Task InitializeAsync();
        System.Threading.Tasks.Task NavigateToAsync<TViewModel>() where TViewModel : ViewModel;
        System.Threading.Tasks.Task NavigateToAsync<TViewModel>(object parameter) where TViewModel : ViewModel;
        System.Threading.Tasks.Task NavigateToAsync(Type viewModelType);
        System.Threading.Tasks.Task NavigateToAsync(Type viewModelType, object parameter);
        System.Threading.Tasks.Task NavigateBackAsync();
    }


    public interface IPageViewmModel
    {
        Xamarin.Forms.Page GetPage();
    }

}
