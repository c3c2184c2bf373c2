/*
 * Declares resume and sleep callbacks for objects following the application lifecycle.
 */
namespace BelneTo.DEM.Core {
	public interface IApplicationLifecycleAware
	{
		void OnResume();
		
		void OnSleep();
	}
}
