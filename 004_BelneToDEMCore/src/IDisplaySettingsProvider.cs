/*
 * Supplies DisplaySettings for a source type, tagged with a Name.
 */
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Core
{
    public interface IDisplaySettingsProvider<TSource> : IApplicationService
    {
        DisplaySettings<TSource> GetSettings();

        string Name { get; }
    }

}
