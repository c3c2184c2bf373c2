/*
 * Adds a module description and returns a catalog, so calls can be chained.
 */
namespace BelneTo.DEM.Core.Module
{
    public interface IModuleCatalog
    {
        IModuleCatalog AddModule(ApplicationModuleInfo moduleInfo);
    }
}
