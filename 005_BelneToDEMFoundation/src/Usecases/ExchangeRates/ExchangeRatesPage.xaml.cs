/*
 * Code-behind for a page whose content comes from its compiled XAML, adding nothing beyond its
 * base class.
 */
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Components.XamlExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ExchangeRates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExchangeRatesPage : UsecaseContentPage
    {
        #region Constructors

        public ExchangeRatesPage()
        {
            // Builds the XAML-declared controls; omitting this call leaves the page empty.
            this.InitializeComponent();
        }

        #endregion
    }
}
