/*
 * Base module whose lifecycle hooks do nothing and whose four registration methods each return an
 * empty sequence, so a subclass overrides only what it registers.
 */
using System.Collections.Generic;
using System.Linq;

namespace BelneTo.DEM.Core.Module
{
    public abstract class ModuleBase : IModule
    {
        public virtual void Initialize()
        {
        }

        public virtual void OnInitialized(IContainerProvider containerProvider)
        {
        }

        /// <summary>
        /// Overrides return ITypeInfo entries, which ModuleRegister concatenates into one list.
        /// </summary>
        public virtual IEnumerable<ITypeInfo> RegisterResources()
        {
            return Enumerable.Empty<ITypeInfo>();
        }

        public virtual IEnumerable<ITypeInfo> RegisterServices()
        {
            return Enumerable.Empty<ITypeInfo>();
        }

        public virtual IEnumerable<ITypeInfo> RegisterUsecases()
        {
            return Enumerable.Empty<ITypeInfo>();
        }

        public virtual IEnumerable<ITypeInfo> RegisterWidgets()
        {
            return Enumerable.Empty<ITypeInfo>();
        }
    }
}
