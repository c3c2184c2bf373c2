/*
 * Code-behind for an XAML page compiled at build time, built on the usecase page base.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.CardReIssue
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardReIssuePage : UsecaseContentPage
    {
        public CardReIssuePage()
        {
            // Builds the XAML-defined layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
