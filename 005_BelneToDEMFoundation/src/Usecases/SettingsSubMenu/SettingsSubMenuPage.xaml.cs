/*
 * Code-behind for the settings submenu page: the constructor only loads the XAML through
 * InitializeComponent, with compiled XAML per the attribute, while the menu contents and tap
 * handling come from the page's view model.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Foundation.Usecases.AccoountManagement;
using BelneTo.DEM.Foundation.Usecases.MobileDeviceManagement;
using BelneTo.DEM.Foundation.Usecases.NotificationManagement;
using BelneTo.DEM.Foundation.Usecases.PinChangeManagement;
using BelneTo.DEM.Foundation.Usecases.WidgetManagement;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.SettingsSubMenu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsSubMenuPage : UsecaseContentPage
    {
        public SettingsSubMenuPage()
        {
            InitializeComponent();
        }
    }
}
