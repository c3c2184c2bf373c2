using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductFeaturesTemplate : ContentView
    {
    }
}
