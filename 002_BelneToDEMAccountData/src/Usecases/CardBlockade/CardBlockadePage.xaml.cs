/*
 * Code-behind for a Xamarin.Forms page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.CardBlockade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardBlockadePage : Core.Pages.UsecaseContentPage
    {
        public CardBlockadePage()
        {
            // Loads the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
