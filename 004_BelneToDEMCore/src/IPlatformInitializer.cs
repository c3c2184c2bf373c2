namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Initialize platform dependent IoC container
    /// </summary>
    public interface IPlatformInitializer
    {
        /// <summary>
        /// Registers platform types in the container.
        /// </summary>
        void RegisterTypes(ITypeCatalog typeCatalog);
    }
}
