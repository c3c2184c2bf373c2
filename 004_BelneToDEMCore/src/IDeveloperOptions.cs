using Xamarin.Forms;

namespace BelneTo.DEM.Core
{

    /// <summary>
    /// Define test runtiem and firsttime befor the first navigation development modification methods
    /// </summary>
    /// <seealso cref="BelneTo.DEM.Core.IApplicationService" />
    public interface IDeveloperOptions : IApplicationService
    {
        /// <summary>
        /// Development hooks that change resources and reload pages while the app runs.
        /// </summary>
        void ModifyResources(ResourceDictionary dictionary);
        void ReloadCurrentPage();
        void ReloadResources();
        /// <summary>
        /// Custom mode flag read back by GetCustom.
        /// </summary>
        void SetCustom(bool custom);
        bool GetCustom();
    }
}
