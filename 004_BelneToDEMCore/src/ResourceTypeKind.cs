/*
 * Lists kinds of resource source: Default, CSV and Resources; Default is zero.
 */
namespace BelneTo.DEM.Core
{
    public enum ResourceTypeKind
    {
        Default,
        CSV,
        Resources
    }
}
