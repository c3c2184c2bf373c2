/*
 * Resolves view models as a ViewModel subclass, either from a view-model Type or from an
 * IViewModelInfo, and looks up that info by Type or by name.
 */
using BelneTo.DEM.Core.ViewModels;
using System;

namespace BelneTo.DEM.Core
{
    public interface IViewModelLocationProvider : IApplicationService
    {
        T GetViewModel<T>(Type viewModelType) where T : ViewModel;

        T GetViewModel<T>(IViewModelInfo info) where T : ViewModel;

        IViewModelInfo GetInfo(Type viewModelType);

        IViewModelInfo GetInfo(string name);
    }
}
