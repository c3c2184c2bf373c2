/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.CurrencyConversion
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrencyConversionPage
    {
        public CurrencyConversionPage()
        {
            // Creates the XAML-declared controls, so it must run before any of them are used.
            InitializeComponent();
        }
    }
}
