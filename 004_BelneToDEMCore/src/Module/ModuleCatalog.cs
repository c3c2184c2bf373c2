using System.Collections.Generic;

namespace BelneTo.DEM.Core.Module
{
    /// <summary>
    /// The application modules, in the order they were added.
    /// </summary>
    public class ModuleCatalog : IModuleCatalog
    {
        public List<ApplicationModuleInfo> Modules { get; } = new List<ApplicationModuleInfo>();

        public IModuleCatalog AddModule(ApplicationModuleInfo moduleInfo)
        {
            this.Modules.Add(moduleInfo);
            return this;
        }
    }
}
