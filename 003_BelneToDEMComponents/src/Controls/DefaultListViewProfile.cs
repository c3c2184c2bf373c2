using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// Profile for a name that no IListViewSettings service provides: the standard list layout.
    /// </summary>
    public class DefaultListViewProfile : IListViewProfile
    {
        public void Applay<TControl>(TControl ctrl)
        {
            if (ctrl is ListView list)
            {
                list.VerticalOptions = LayoutOptions.FillAndExpand;
                list.HorizontalOptions = LayoutOptions.FillAndExpand;
                list.HasUnevenRows = true;
                list.SelectionMode = ListViewSelectionMode.None;
            }
        }
    }
}
