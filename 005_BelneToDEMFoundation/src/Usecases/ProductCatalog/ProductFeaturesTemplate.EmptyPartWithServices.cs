using BelneTo.DEM.Foundation.Controls;
using BelneTo.DEM.Foundation.Models;
using BelneTo.DEM.Foundation.Resources;
using BelneTo.DEM.Foundation.Services.LocalizationResourceManager;
using BelneTo.DEM.Foundation.Services.Rest;
using BelneTo.Rest.Data;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    public partial class ProductFeaturesTemplate : ContentView
    {
    }
}
