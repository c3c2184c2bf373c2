using BelneTo.DEM.Components.Global.Services;
using BelneTo.DEM.Core.Element;
using BelneTo.DEM.Core.Global;
using Templates = BelneTo.DEM.Foundation.Global.Configurations.Template;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    public partial class ProductFeaturesTemplate : ContentView
    {
    }
}
