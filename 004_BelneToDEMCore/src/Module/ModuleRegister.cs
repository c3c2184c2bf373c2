/*
 * Instantiates the module type given by an ApplicationModuleInfo and collects its resources,
 * services, usecases and widgets, in that order, into one list.
 */
using System;
using System.Collections.Generic;

namespace BelneTo.DEM.Core.Module
{
    public class ModuleRegister
    {
        protected readonly IModule module = null;
        public ModuleRegister(ApplicationModuleInfo info)
        {
            // Needs a public parameterless constructor; a type not implementing IModule leaves
            // module null, and GetRegisterTypes then returns an empty list.
            module = Activator.CreateInstance(info.Type) as IModule;
        }

        public IEnumerable<ITypeInfo> GetRegisterTypes()
        {
            var result = new List<ITypeInfo>();

            if (module != null)
            {
                result.AddRange(module.RegisterResources());
                result.AddRange(module.RegisterServices());
                result.AddRange(module.RegisterUsecases());
                result.AddRange(module.RegisterWidgets());
            }

            return result;
        }
    }
}
