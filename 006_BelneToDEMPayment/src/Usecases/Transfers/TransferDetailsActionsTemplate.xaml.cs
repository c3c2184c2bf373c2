/*
 * Code-behind for a Xamarin.Forms view whose layout InitializeComponent loads from the paired XAML
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.Transfers {

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransferDetailsActionsTemplate : ContentView
    {
        public TransferDetailsActionsTemplate()
        {
            InitializeComponent();
        }
    }
}
