/*
 * Code-behind for a use-case page whose XAML layout is compiled at build time and loaded on
 * construction.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.CardSwitches
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardSwitchesPage : UsecaseContentPage
    {
        public CardSwitchesPage()
        {
            // Builds the controls declared in the XAML, so named elements are null before this
            // call.
            InitializeComponent();
        }
    }
}
