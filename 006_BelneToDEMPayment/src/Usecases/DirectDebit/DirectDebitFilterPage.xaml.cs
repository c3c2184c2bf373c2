/*
 * Code-behind for a Xamarin.Forms sub-page whose XAML is compiled at build time; it only loads
 * that markup.
 */
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.DirectDebit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectDebitFilterPage : UsecaseSubPage
    {
        public DirectDebitFilterPage()
        {
            // Builds the controls declared in the paired XAML; without this call the page shows
            // nothing.
            InitializeComponent();
        }
    }
}
