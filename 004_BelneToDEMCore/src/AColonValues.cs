/*
 * Two-valued Yes/No choice, with Yes as the zero default.
 */
namespace BelneTo.DEM.Core
{
	public enum AColonValues
	{
		Yes = 0,
		No
	}
}
