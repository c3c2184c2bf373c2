/*
 * Code-behind for a reusable Xamarin.Forms view whose layout comes from XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentTemplateCommonData : ContentView
    {
        public PaymentTemplateCommonData()
        {
            // Builds the children declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
