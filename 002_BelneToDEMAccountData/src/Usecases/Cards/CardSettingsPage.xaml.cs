/*
 * Code-behind for a XAML page deriving from UsecaseContentPage; its constructor only loads the
 * compiled markup.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.Cards
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardSettingsPage : UsecaseContentPage
    {

        public CardSettingsPage()
        {
            // Builds the controls declared in the XAML; without this call the page would render
            // empty.
            this.InitializeComponent();
        }
    }

}
