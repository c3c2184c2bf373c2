using BelneTo.DEM.Core.ViewModels.CatalogProduct;
using BelneTo.DEM.Core.ViewModels.Common;
using BelneTo.DEM.Foundation.Misc.Controls;
using BelneTo.DEM.Foundation.Misc.Controls.CreateRelatedDocument;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductFeaturesTemplate : ContentView
    {
        /// <summary>
        /// Code-behind for a XAML view; the matching markup supplies the layout and is compiled at
        /// build time via XamlCompilation.
        /// </summary>
        public ProductFeaturesTemplate()
        {
            // Must run first so the named elements declared in the markup exist before anything
            // touches them.
            InitializeComponent();
        }
    }
}
