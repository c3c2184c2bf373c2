/*
 * Collects service, instance, view model and widget descriptions into one Autofac ContainerBuilder
 * and builds the container from it. IntializeAsync registers the given types and, when the
 * constructor flag is set, also expands module entries into the types they declare and registers
 * those. Build must come after initialization, because it builds the container from whatever the
 * shared builder holds at that moment. Every registration step writes into that one builder, so
 * the order of the steps decides which registration Autofac treats as the default for a service.
 */
using Autofac;
using BelneTo.DEM.Core.Module;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public class ApplicationManager
    {
        protected readonly bool registerTypesWithModules;
        protected readonly ContainerBuilder builder = new ContainerBuilder();
        public ApplicationManager(bool registerTypesWithModules)
        {
            this.registerTypesWithModules = registerTypesWithModules;
        }

        /// <summary>
        /// Returns the input entries, followed by the entries found in modules when module
        /// registration is on, so the caller gets every entry that was registered.
        /// </summary>
        public async Task<IEnumerable<ITypeInfo>> IntializeAsync(IEnumerable<ITypeInfo> types)
        {
            var list = IntializeTypes(types);
            if (registerTypesWithModules)
            {
                var allList = list.ToList();
                allList.AddRange(IntializeModules(list));
                list = allList;
            }
            return await Task.FromResult(list);
        }

        public IEnumerable<ITypeInfo> IntializeTypes(IEnumerable<ITypeInfo> types)
        {
            var list = new List<ITypeInfo>();
            list.AddRange(types);
            // Registration runs on the original sequence while the copy is what gets returned.
            InternalInitalizeTypes(types);
            return list;
        }

        public IEnumerable<ITypeInfo> IntializeModules(IEnumerable<ITypeInfo> types)
        {
            var list = new List<ITypeInfo>();
            // Only ApplicationModuleInfo entries are expanded; all other entries are ignored here.
            list.AddRange(InternalIntializeModules(types.OfType<ApplicationModuleInfo>()));
            return list;
        }

        public IContainerProvider Build()
        {
            // Wraps every IInitialConfigurationProvider registration with the decorator, under the
            // name taken from the interface name.
            builder.RegisterDecorator<IInitialConfigurationProvider>(
                (c, inner) => new InitialConfigurationProviderDecorator(inner),
                nameof(IInitialConfigurationProvider));

            return new ContainerProvider(builder.Build());

        }

        #region Interal helpers

        protected virtual void InternalInitalizeTypes(IEnumerable<ITypeInfo> applicationServices)
        {
            // Ready-made instances are registered first; Autofac uses the last registration as the
            // default, so a later type registration for the same service takes precedence over an
            // instance.
            InternalIntializeInstances(applicationServices.OfType<AppServiceInfo>().Where(t => t.Instance != null));
            // Entries that carry an instance are excluded here so they are not registered twice,
            // and entries whose names do not resolve to a service type or that have no
            // implementation are skipped.
            InternalIntializeServices(applicationServices.OfType<AppServiceInfo>().Where(t => t.GetTypeByName() != null && t.Implementation != null && t.Instance == null));
            InternalIntializeViewModels(applicationServices.OfType<ViewModelInfo>());
            InternalIntializeWidgets(applicationServices.OfType<WidgetInfo>());
        }

        protected virtual void InternalIntializeServices(IEnumerable<AppServiceInfo> items)
        {
            foreach (var item in items)
            {
                // Without a name, the implementation is registered as the service type and is
                // resolvable by type; with a name, it is only resolvable by that name together
                // with the service type.
                if (string.IsNullOrWhiteSpace(item.RegistrationName))
                {
                    if (item.IsSingleInstance)
                    { builder.RegisterType(item.GetImplementationTypeByName()).As(item.GetTypeByName()).SingleInstance(); }
                    else
                    { builder.RegisterType(item.GetImplementationTypeByName()).As(item.GetTypeByName()); }
                }
                else
                {
                    if (item.IsSingleInstance)
                    { builder.RegisterType(item.GetImplementationTypeByName()).Named(item.RegistrationName, item.GetTypeByName()).SingleInstance(); }
                    else
                    { builder.RegisterType(item.GetImplementationTypeByName()).Named(item.RegistrationName, item.GetTypeByName()); }
                }
            }
        }

        /// <summary>
        /// An instance whose service type resolves is exposed as that service and shared; otherwise
        /// Autofac exposes it under its own concrete type.
        /// </summary>
        protected virtual void InternalIntializeInstances(IEnumerable<AppServiceInfo> items)
        {
            var items2 = items.Where(t => t.Instance != null);
            foreach (var obj in items2)
            {
                if (obj.GetTypeByName() != null)
                {
                    builder.RegisterInstance(obj.Instance).As(obj.GetTypeByName()).SingleInstance();
                }
                else
                {
                    builder.RegisterInstance(obj.Instance);
                }
            }
        }

        protected virtual void InternalIntializeWidgets(IEnumerable<WidgetInfo> items)
        {
            // RegisterTypes exposes each type as itself, so widgets and view models are resolved
            // by their concrete type, as ResolveViewModel does.
            builder.RegisterTypes(items.Select(t => t.GetTypeByName()).ToArray());
        }

        protected virtual void InternalIntializeViewModels(IEnumerable<ViewModelInfo> items)
        {
            builder.RegisterTypes(items.Select(t => t.GetTypeByName()).ToArray());
        }

        protected virtual IEnumerable<ITypeInfo> InternalIntializeModules(IEnumerable<ApplicationModuleInfo> items)
        {
            var list = new List<ITypeInfo>();
            // Modules are registered in ascending Priority; with priorities 5 and 1, the module
            // with 1 goes first, and the module with 5 registers later and becomes the default for
            // any service both modules provide.
            foreach (var module in items.OrderBy(t => t.Priority))
            {
                var registrar = new ModuleRegister(module);
                var moduleTypes = registrar.GetRegisterTypes();
                // Each module's types go through the same registration path as the top-level
                // types, and they are also collected for the return value.
                InternalInitalizeTypes(moduleTypes);
                list.AddRange(moduleTypes);
            }
            return list;
        }

        #endregion
    }
}
