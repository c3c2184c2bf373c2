/*
 * Resolves services, view models and arbitrary types from the IoC container. ResolveService and
 * ResolveListOfServices accept only IApplicationService types, and ResolveViewModel accepts only
 * ViewModel types.
 */
using BelneTo.DEM.Core.ViewModels;
using System;
using System.Collections.Generic;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// contract for the IoC container.
    /// </summary>
    public interface IContainerProvider
    {
        T ResolveService<T>() where T : IApplicationService; 

        T ResolveServiceAs<T>(Type type);

        IEnumerable<T> ResolveListOfServices<T>() where T : IApplicationService;

        T ResolveViewModel<T>(Type viewModelType) where T: ViewModel;
	}
}
