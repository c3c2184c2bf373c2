using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductFeaturesTemplate : ContentView
    {
        /// <summary>
        /// Content comes only from the XAML, compiled ahead of time, and binds to
        /// ProductFeatureItem.
        /// </summary>
        public ProductFeaturesTemplate()
        {
            // Must run first; it builds the badge and description labels from the XAML.
            this.InitializeComponent();
        }
    }
}
