/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.StandingOrders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StandingOrdersPage : UsecaseContentPage
    {
        public StandingOrdersPage()
        {
            // Creates the controls declared in the page's XAML, so it must run before any code
            // uses them.
            InitializeComponent();
        }
    }
}
