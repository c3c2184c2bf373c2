/*
 * Declares two async navigation steps, each reporting success as bool.
 */
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
	public interface IAppNavigationService
	{
		Task<bool> NavigateToStartAsync();
		Task<bool> NavigateToLoadingAsync();
	}
}
