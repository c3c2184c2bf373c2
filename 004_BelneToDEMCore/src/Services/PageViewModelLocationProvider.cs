/*
 * Finds registration info for view models and asks the current application to create them. Lookups
 * go through the type provider's list of registered view models, either by a Type (where a
 * registered subclass wins over the exact type) or by a name. GetViewModel turns the info back
 * into a Type and hands it to Resolve, which subclasses can override to change how instances are
 * built.
 */
using BelneTo.DEM.Core.ViewModels;
using System;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Services
{
    public interface IViewModelLocationProvider :  IApplicationService
    {
        /// <summary>
        /// Throws when the type has no registration info, rather than returning null.
        /// </summary>
        T GetViewModel<T>(Type viewModelType) where T : ViewModel;
        T GetViewModel<T>(IViewModelInfo info) where T : ViewModel;

        IViewModelInfo GetInfo(Type viewModelType);
        IViewModelInfo GetInfo(string viewModelName);
    }

    public class PageViewModelLocationProvider : Core.IViewModelLocationProvider
    {
        protected readonly IApplicationProvider applicationProvider;

        /// <summary>
        /// Read through the application provider on every access, so it always reflects whichever
        /// application is current at the time of the call.
        /// </summary>
        protected ITypeProvider TypeProvider
        {
            get { return applicationProvider.Current.TypeProvider; }
        }

        public PageViewModelLocationProvider(IApplicationProvider applicationProvider)
        {
            this.applicationProvider = applicationProvider;
        }

        public T GetViewModel<T>(Type viewModelType) where T : ViewModel
        {
            // A null viewModelType fails inside GetInfo's guard before the exception below is
            // reached.
            var info = GetInfo(viewModelType);
            if (info == null)
                throw new Exception($"ViewModel {viewModelType.AssemblyQualifiedName} is not registerd!)");
            return Resolve<T>(info.GetTypeByName());
        }

        public T GetViewModel<T>(IViewModelInfo info) where T : ViewModel
        {
            // No lookup or null check here; the caller's info is trusted to name a resolvable
            // type.
            return Resolve<T>(info.GetTypeByName());
        }

        protected virtual T Resolve<T>(Type viewModelType) where T : ViewModel
        {
            return applicationProvider.Current.ResolveViewModel<T>(viewModelType);
        }

        public virtual IViewModelInfo GetInfo(Type viewModelType)
        {
            Guard.ArgumentNotNull(viewModelType, nameof(viewModelType));
			var vms = TypeProvider.GetRegisteredViewModels();
            // The exact registration: its type name equals the assembly-qualified name, or starts
            // with the full name (for example "App.LoginViewModel, App" for App.LoginViewModel).
            var overrideInfo = vms.Where(
                vi => vi.TypeName == viewModelType.AssemblyQualifiedName
                        || vi.TypeName.StartsWith(viewModelType.FullName)).FirstOrDefault();
			// Registrations for other types that can be assigned to the requested type, meaning
			// derived classes or implementations; only the first one found is used.
			var found = vms.Where(
                vi => vi.TypeName !=  viewModelType.AssemblyQualifiedName
                    && vi.TypeName.StartsWith(viewModelType.FullName) == false
                    && viewModelType.IsAssignableFrom(vi.GetTypeByName()));

            var viewModelInfo = found.FirstOrDefault();
            // When both a derived and an exact registration exist, an entry that is already an
            // OverrideViewModelInfo passes through unchanged.
            if (viewModelInfo != null && overrideInfo != null && !(viewModelInfo is OverrideViewModelInfo))
			{
                // in case assemblies are different, representing different library usage hirearchy
                // the app library should be overriden with the demcore viewmodel
                if (overrideInfo.GetTypeByName().Assembly != viewModelInfo.GetTypeByName().Assembly)
                {
                    viewModelInfo = new OverrideViewModelInfo(viewModelInfo, overrideInfo);
                }
				else
				{
                    return overrideInfo;
				}
			}
            // No derived match returns the exact one, and neither returns null.
            return viewModelInfo ?? overrideInfo;
        }

        public virtual IViewModelInfo GetInfo(string viewModelName)
        {
            // Matching is case-insensitive and ignores surrounding spaces, so "Login " matches a
            // registration named "LoginViewModel" through the suffix form below.
            var viewModelNameLower = viewModelName.Trim().ToLower();
            var viewModelNameWithSuffix = viewModelNameLower + "viewmodel";
            // The last two conditions compare the untrimmed name, so they only match an exact type
            // name or a name that GetTypeBy can resolve.
            var found = TypeProvider.GetRegisteredViewModels().Where(vm => vm.Name.ToLower().Trim() == viewModelNameLower
                || vm.Name.ToLower().Trim() == viewModelNameWithSuffix
                || vm.TypeName == viewModelName || (viewModelName.GetTypeBy() != null && vm.TypeName.StartsWith(viewModelName.GetTypeBy().FullName)));
            // Exactly one match is required; zero or several both throw, so an ambiguous short
            // name must be made more specific by the caller.
            var count = found.Count();
            if (count == 0)
                throw new ArgumentException($"Could not locate view model named {viewModelName}");

            if (count > 1)
                throw new ArgumentException($"Multiple viewmodels match requested name {viewModelName}");

            return found.First();
        }
    }
}
