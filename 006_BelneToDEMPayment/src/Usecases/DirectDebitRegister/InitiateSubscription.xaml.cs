/*
 * Code-behind for a sub-page whose layout comes from XAML compiled at build time; it adds nothing
 * beyond loading that layout.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.DirectDebitRegister
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InitiateSubscription : UsecaseSubPage
    {
        public InitiateSubscription()
        {
            // Builds the controls declared in the XAML, so named elements stay null until this
            // call runs.
            InitializeComponent();
        }
    }
}
