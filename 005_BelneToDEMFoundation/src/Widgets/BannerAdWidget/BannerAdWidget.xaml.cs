/*
 * Code-behind for the banner ad view; it only loads its compiled XAML, and the view model supplies
 * the image and command.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Widgets.BannerAdWidget
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BannerAdWidgetView : Xamarin.Forms.ContentView
    {
        public BannerAdWidgetView()
        {
            InitializeComponent();
        }
    }
}
