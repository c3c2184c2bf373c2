/*
 * Code-behind for a Xamarin.Forms page with XAML compiled at build time; it only loads its markup.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrencyExchangeOrdersPage : UsecaseContentPage
    {
        public CurrencyExchangeOrdersPage()
        {
            // Builds the controls defined in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
