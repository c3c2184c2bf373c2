/*
 * Code-behind for a compiled XAML page; its layout comes entirely from markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.CardChangePIN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardChangePINPage : DEM.Core.Pages.UsecaseContentPage
    {
        public CardChangePINPage()
        {
            // Builds the controls declared in XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
