/*
 * Declares a registry of type descriptions that can be added, replaced, or removed by name.
 */
namespace BelneTo.DEM.Core
{
    public interface ITypeCatalog
    {
        void Add(ITypeInfo typeInfo);

        void AddOrUpdate(ITypeInfo typeInfo);

        bool Remove(string typeName);
    }
}
