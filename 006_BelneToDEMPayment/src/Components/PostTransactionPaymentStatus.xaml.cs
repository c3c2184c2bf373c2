/*
 * Code-behind for a Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PostTransactionPaymentStatus : ContentView
    {
        public PostTransactionPaymentStatus()
        {
            // Builds the XAML-defined content; without this call the view renders empty.
            InitializeComponent();
        }
    }
}
