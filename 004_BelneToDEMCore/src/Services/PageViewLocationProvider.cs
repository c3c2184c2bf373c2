/*
 * Finds the page for a page view model and returns a fresh instance bound to it. Page types are
 * tried in this order: a cached mapping for the view model's runtime type, the PageTypes of its
 * registration, then, for an override registration, the base registration's pages or conventional
 * page. After that come the conventional page for the view model itself and finally DefaultPage.
 * Each result except DefaultPage is cached per view model type, and the first type in the array is
 * the one instantiated.
 */
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace BelneTo.DEM.Core.Services
{
    public class PageViewLocationProvider : IApplicationService
    {
        protected readonly IApplicationProvider applicationProvider;

        protected ITypeProvider TypeProvider => null;

        /// <summary>
        /// Keyed by concrete view model type; entries are added but never removed.
        /// </summary>
        protected readonly Dictionary<Type, Type[]> _mappings;

        public PageViewLocationProvider(IApplicationProvider applicationProvider)
        {
            this.applicationProvider = applicationProvider;
            _mappings = new Dictionary<Type, Type[]>();
        }

        public IUsecasePage GetPage(PageViewModel current, ViewModelInfo info = null)
        {
            if (info == null)
            {
                // A registration matches when its TypeName equals the assembly-qualified name or
                // starts with the full name. With no type provider, info stays null and only the
                // cache and the naming convention apply.
                info = TypeProvider?.GetRegisteredViewModels()
                    .Where(vi => vi.TypeName == current.GetType().AssemblyQualifiedName
                             || vi.TypeName.StartsWith(current.GetType().FullName))
                    .FirstOrDefault();

            }

            return GetPageFromViewModelType(current, info);
        }

        protected virtual bool HasPages(PageViewModel current)
        {
            var regViewModel = TypeProvider?.GetRegisteredViewModels()
                .Where(vi => vi.TypeName == current.GetType().AssemblyQualifiedName
               || vi.TypeName.StartsWith(current.GetType().FullName)).FirstOrDefault();

            // Also fills the cache as a side effect.
            var types = GetPageTypesFromViewModel(current, regViewModel);

            return types != null && types.Count() > 0;
        }

        protected virtual Type[] GetPageTypesFromViewModel(PageViewModel viewModel, ViewModelInfo info = null)
        {
            Guard.ArgumentNotNull(viewModel, nameof(viewModel));

            Type type = viewModel.GetType();

            // Once a type is cached, the info argument is ignored for it.
            if (_mappings.ContainsKey(type))
            {
                return _mappings[type];
            }

            if (info != null && info.PageTypes != null && info.PageTypes.Any())
            {
                _mappings.Add(type, info.PageTypes);
                return info.PageTypes;
            }
            if (info is OverrideViewModelInfo o)
            {
                if (o.BaseType != null && o.BaseType.PageTypes != null && o.BaseType.PageTypes.Any())
                {
                    _mappings.Add(type, o.BaseType.PageTypes);
                    return o.BaseType.PageTypes;
                }
                if (o.BaseType != null)
                {
                    var basePageType = _defaultPageTypeFromViewModelTypeResolver.Invoke(o.BaseType.GetTypeByName());
                    if (basePageType != null)
                    {
                        Type[] types = new Type[] { basePageType };
                        _mappings.Add(type, types);

                        return types;
                    }
                }

            }

            var pageType = _defaultPageTypeFromViewModelTypeResolver.Invoke(type);

            if (pageType != null)
            {
                Type[] types = new Type[] { pageType };
                _mappings.Add(type, types);

                return types;
            }

            // Not cached, so each call for such a view model retries the naming convention.
            return new Type[] { typeof(DefaultPage) };
        }


        protected virtual IUsecasePage GetPageFromViewModelType(PageViewModel model, ViewModelInfo info)
        {
            var viewTypes = GetPageTypesFromViewModel(model, info);

            if (viewTypes == null || !viewTypes.Any())
            {
                throw new Exception($"ViewModel {info.Name} does not have registerd page!");
            }

            var viewType = viewTypes.First();

            // Needs a public parameterless constructor; a type that is not an IUsecasePage gives
            // null and triggers the exception below.
            var page = CreatePageInstance(viewType);

            if (page == null)
            {
                throw new Exception($"Type {viewType.FullName} does not implement IUsecasePage and cannot be a part of a viewmodel's type array!");
            }
            // For BaseContentPage and UsecaseTabedPage, this also sets the page's binding context.
            page.SetViewModel(model);

            return page;
        }

        protected virtual IUsecasePage CreatePageInstance(Type pageType)
        {
            return Activator.CreateInstance(pageType) as IUsecasePage;
        }

        /// <summary>
        /// Replaces every "ViewModel" in the full name with "Page" and looks in the view model's
        /// assembly, so App.ViewModels.LoginViewModel maps to App.Pages.LoginPage. Callers treat a
        /// null result as no page.
        /// </summary>
        protected static Func<Type, Type> _defaultPageTypeFromViewModelTypeResolver = (viewModelType) =>
        {

            var viewTypeName = viewModelType.FullName.Replace("ViewModel", "Page");
            var assemblyName = viewModelType.GetTypeInfo().Assembly.FullName;

            string pageTypeName = string.Format(CultureInfo.InvariantCulture, "{0}, {1}", viewTypeName, assemblyName);

            return pageTypeName.GetTypeBy();
        };
    }
}
