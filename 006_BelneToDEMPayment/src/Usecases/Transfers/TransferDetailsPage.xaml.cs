/*
 * Code-behind for a transfer details sub-page whose layout comes from XAML compiled at build time.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransferDetailsPage : UsecaseSubPage
    {
        public TransferDetailsPage()
        {
            // Builds the controls declared in the page's XAML; without this call the page renders
            // empty.
            InitializeComponent();
        }
    }
}
