using System.Collections.Generic;

namespace BelneTo.DEM.Core.Module
{
    /// <summary>
    /// A pluggable feature: it supplies types to register, then is initialized.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Runs module setup.
        /// </summary>
        void Initialize();

        /// <summary>Used for registering resources in Dependency Injection container builder.</summary>
        IEnumerable<ITypeInfo> RegisterResources();

        /// <summary>Used for registering services in Dependency Injection container builder.</summary>
        IEnumerable<ITypeInfo> RegisterServices();

        /// <summary>Used for registering Usecases in Dependency Injection container builder.</summary>
        IEnumerable<ITypeInfo> RegisterUsecases();

        /// <summary>Used for registering widgets in Dependency Injection container builder.</summary>
        IEnumerable<ITypeInfo> RegisterWidgets();

        /// <summary>
        /// Called with the built container, so registered services can be resolved here.
        /// </summary>
        void OnInitialized(IContainerProvider containerProvider);
    }
}
