/*
 * Code-behind for a page derived from UsecaseContentPage, with its XAML compiled at build time.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductCatalogPage : UsecaseContentPage
    {
        public ProductCatalogPage()
        {
            // Builds the XAML-defined elements; named fields stay null until this runs.
            InitializeComponent();
        }
    }
}
