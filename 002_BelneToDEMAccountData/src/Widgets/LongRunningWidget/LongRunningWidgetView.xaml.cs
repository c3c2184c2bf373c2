/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Widgets.LongRunningWidget
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LongRunningWidgetView : ContentView
    {
        public LongRunningWidgetView()
        {
            InitializeComponent();
        }
    }
}
