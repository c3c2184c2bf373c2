using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// Base of the composite controls and widgets: a ContentView with the running app's services
    /// at hand.
    /// </summary>
    public class PartialView : ContentView
    {
        /// <summary>
        /// The running application, read from DEMApplication.Current on each use.
        /// </summary>
        public IApplication App => DEMApplication.Current;

        /// <summary>
        /// The app's colour resource names.
        /// </summary>
        public IConstants Constants => this.App.ResolveService<IConstants>();
    }
}
