using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.AccoountManagement
{
    /// <summary>
    /// A tap on an item of a list inside an expander: the tap itself, the list, and the binding
    /// context of the list (the expander's row).
    /// </summary>
    public class ExpanderItemTappedEventArgs
    {
        public ItemTappedEventArgs Args { get; set; }

        public object DataContext { get; set; }

        public ListView Source { get; set; }
    }
}
