/*
 * Backs a Xamarin.Forms content view whose layout is defined in XAML, compiled at build time; the
 * code only loads that markup.
 */
using BelneTo.DEM.Components;
using BelneTo.DEM.Components.Behaviors;
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Components.XamlExtensions;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ClientContact {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClientContactTemplate : ContentView {
        public ClientContactTemplate() {
            // Builds the child views declared in the XAML; without this call the view renders
            // empty.
            InitializeComponent();
        }
    }
}
