using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// DraggableListView
    /// </summary>
    public class DraggableListView : ListView
    {
        /// <summary>
        /// DraggableListView
        /// </summary>
        public DraggableListView()
        {
        }
    }
}
