using ImageCircle.Forms.Plugin.Abstractions;
using BelneTo.DEM.Core.NavigationService;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.Session;
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Foundation.Services.User;
using BelneTo.DEM.Foundation.Util;
using BelneTo.DEM.Foundation.Usecases.ManageApps;
using BelneTo.DEM.Foundation.Usecases.Shell;
using BelneTo.Rest.Data.DataService;
using BelneTo.DEM.Core.Interfaces;
using Plugin.Media.Abstractions;
using ZXing.Mobile;
using ZXing;
using static BelneTo.DEM.Foundation.Usecases.ManageApps.ManageAppsPage;
using static BelneTo.DEM.Foundation.Usecases.Shell.Tabs;
using Xamarin.Forms;
using BelneTo.DEM.Core.Interfaces.REST;
using BelneTo.DEM.Foundation.Services.Device.Interfaces;
using BelneTo.DEM.Foundation.Services.ExternalApp.Interfaces;
using BelneTo.DEM.Foundation.Services.ExternalApp;
using BelneTo.DEM.Foundation.Services.Device;
using BelneTo.DEM.Foundation.Services.Rest;
using BelneTo.DEM.Foundation.Services.Rest.Interfaces;
using BelneTo.DEM.Foundation.Usecases.UserDevices;
using BelneTo.DEM.Foundation.Usecases.About;
using BelneTo.DEM.Foundation.Usecases.SelectSkin;
using Foundation = BelneTo.DEM.Foundation;
using BelneTo.DEM.Foundation.Usecases.ShellRoot;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile
{
    public partial class UserProfilePage
    {
    }
}
