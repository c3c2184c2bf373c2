/*
 * Names a theme; IThemeManager.UpdateTheme likewise takes a name string.
 */
namespace BelneTo.DEM.Core
{
	public interface ITheme : IApplicationService
	{
		string Name { get;  }
	}

}
