using BelneTo.DEM.Core.ViewModels.CatalogProduct;
using BelneTo.DEM.Core.ViewModels.Common;
using BelneTo.DEM.Foundation.Misc.Controls;
using BelneTo.DEM.Foundation.Misc.Controls.CreateRelatedDocument;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    public partial class ProductFeaturesTemplate : ContentView
    {
    }
}
