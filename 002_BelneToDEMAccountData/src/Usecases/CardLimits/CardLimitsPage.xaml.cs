/*
 * Code-behind for a XAML page compiled at build time; its constructor only loads the page's
 * markup.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.CardLimits
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardLimitsPage : UsecaseContentPage
    {
        public CardLimitsPage()
        {
            // Builds the elements declared in the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
