/*
 * Xamarin.Forms content view whose layout comes from its compiled companion XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AuthorizeComponent : ContentView
    {
        public AuthorizeComponent()
        {
            // Builds the XAML-declared children; without this call the view stays empty.
            this.InitializeComponent();
        }
    }
}
