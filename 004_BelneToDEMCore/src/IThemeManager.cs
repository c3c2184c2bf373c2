/*
 * Switches the theme by name and reports a bool result.
 */
namespace BelneTo.DEM.Core
{
    public   interface IThemeManager : IApplicationService
    {
        bool UpdateTheme(string name);
    }

}
