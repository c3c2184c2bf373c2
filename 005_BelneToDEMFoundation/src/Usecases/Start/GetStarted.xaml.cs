/*
 * Xamarin.Forms content view whose layout is defined in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Start {
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class GetStarted : ContentView {
        public GetStarted() {
            // Builds the XAML-declared elements; they can't be used before this call.
            InitializeComponent();
        }
    }
}
