using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductFeaturesTemplate : ContentView
    {
        /// <summary>
        /// The XAML, compiled ahead of time, gives the default content, which binds to
        /// ProductFeatureItem; the feature templates then replace it per product kind.
        /// </summary>
        public ProductFeaturesTemplate()
        {
            // Must run first; it builds the badge and description labels from the XAML.
            this.InitializeComponent();
            this.InitializeFeatureTemplates();
        }
    }
}
