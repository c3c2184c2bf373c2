/*
 * Code-behind for a Xamarin.Forms view whose layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Widgets.CurrencyListWidget
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrencyListWidgetView : ContentView
    {
        public CurrencyListWidgetView()
        {
            // Builds the XAML-declared children, which are unavailable before this call.
            this.InitializeComponent();

        }
    }
}
