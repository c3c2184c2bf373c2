/*
 * Code-behind of a Xamarin.Forms page whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.MobileDeviceManagement {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MobileDeviceManagementPage : global::BelneTo.DEM.Core.Pages.UsecaseContentPage {
        public MobileDeviceManagementPage() {
            // Builds the XAML-declared controls, which stay null until this call.
            this.InitializeComponent();
        }
    }
}
