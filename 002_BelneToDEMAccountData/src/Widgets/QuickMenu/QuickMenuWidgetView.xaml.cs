/*
 * Code-behind for a Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Widgets.QuickMenu
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuickMenuWidgetView : ContentView
    {
        public QuickMenuWidgetView()
        {
            // Creates the elements declared in the paired XAML; named elements stay unset until
            // this runs.
            InitializeComponent();
        }
    }
}
