/*
 * Code-behind for a XAML-compiled page derived from UsecaseContentPage; its constructor only loads
 * the page's markup.
 */
using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransfersPage : UsecaseContentPage
    {
        public TransfersPage()
        {
            // Builds the controls declared in the paired XAML, so named elements exist only after
            // this call.
            InitializeComponent();
        }
    }
}
