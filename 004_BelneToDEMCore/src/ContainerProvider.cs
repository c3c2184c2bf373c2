/*
 * Wraps a built Autofac container and resolves services, lists of services, and view models from
 * it. A null container makes the service methods return default or null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Autofac;
using BelneTo.DEM.Core.ViewModels;

namespace BelneTo.DEM.Core
{
    sealed class ContainerProvider : IContainerProvider
    {
        readonly IContainer dependencyContainer;
        public ContainerProvider(IContainer dependencyContainer)
        {
            this.dependencyContainer = dependencyContainer;
        }

        public T ResolveService<T>() where T : IApplicationService
        {
            if (dependencyContainer != null)
            {
                // The IsRegistered check makes an unregistered or name-only service return default
                // instead of making Autofac throw; the miss is written to debug output.
                if (dependencyContainer.IsRegistered<T>())
                {
                    return dependencyContainer.Resolve<T>();
                }
                Debug.WriteLine($"\r\nIs Not Registered {typeof(T).FullName} ResolveService");
                return default(T);
            }
            Debug.WriteLine("\r\nDependencyContainer is null");
            return default(T);
        }

        public T ResolveServiceAs<T>(Type type)
        {
            var result = default(T);

            if (dependencyContainer != null)
            {
                // This call is not guarded by IsRegistered, so resolving an unregistered type
                // throws; a resolved object that is not a T yields default.
                object res = dependencyContainer.Resolve(type);
                if (res is T res1)
                {
                    result = res1;
                }
            }
            return result;
        }

        public IEnumerable<T> ResolveListOfServices<T>() where T : IApplicationService
        {
            // Autofac's implicit collection support returns every unnamed registration of T, and
            // an empty sequence when there are none.
            return dependencyContainer != null ? dependencyContainer.Resolve<IEnumerable<T>>() : null;
        }

        public T ResolveViewModel<T>(Type viewModelType) where T : ViewModel
        {
            // A view model is resolved by its concrete type, which is how
            // InternalIntializeViewModels registers it.
            var result = dependencyContainer.Resolve(viewModelType);
            if (result is T tResult)
            {
                return tResult;
            }
            return default(T);
        }
    }
}
