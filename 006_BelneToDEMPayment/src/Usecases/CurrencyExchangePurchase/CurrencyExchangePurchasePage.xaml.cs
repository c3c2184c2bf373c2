/*
 * Code-behind for the currency exchange purchase page. It only loads the XAML-defined layout
 * through InitializeComponent.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangePurchase
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrencyExchangePurchasePage : UsecaseContentPage
    {
        public CurrencyExchangePurchasePage()
        {
            InitializeComponent();
        }
    }
}
