/*
 * Code-behind for a XAML page based on UsecaseContentPage, with its markup compiled at build time.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeSell
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrencyExchangeSellPage : UsecaseContentPage
    {
        public CurrencyExchangeSellPage()
        {
            // Builds the controls from the XAML; named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
