/*
 * Code-behind for a sub-page whose XAML is compiled at build time and loaded when the page is
 * constructed.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrencyExchangeOrdersFilterPage : UsecaseSubPage
    {
        public CurrencyExchangeOrdersFilterPage()
        {
            // Builds the controls declared in XAML; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
