/*
 * Declares a service exposing the current IApplication instance.
 */
namespace BelneTo.DEM.Core {

	public interface IApplicationProvider : IApplicationService
	{
		IApplication Current { get; }
	}
}
