using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// DraggableViewCell
    /// </summary>
    public class DraggableViewCell : ViewCell
    {
        /// <summary>
        /// DraggableViewCell
        /// </summary>
        public DraggableViewCell ()
        {
        }
    }
}
