
/*
 * Code-behind for a Xamarin.Forms content view whose XAML is compiled rather than parsed at
 * runtime.
 */
namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductActionsTemplate : ContentView
    {
        public ProductActionsTemplate() {

            // Builds the elements declared in the matching XAML; without it the view stays empty.
            InitializeComponent();
        }
    }
}
