/*
 * Code-behind for a Xamarin.Forms use-case sub-page whose XAML layout is compiled at build time.
 */
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDetailsPage : UsecaseSubPage
    {
        public ProductDetailsPage()
        {
            // Builds the XAML-defined elements, which stay unset until this call runs.
            InitializeComponent();
        }
    }
}
