/*
 * Declares a XAML-compiled page on the shared use-case page base, whose constructor only loads its
 * markup.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.CardBlockade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardPermanentBlockadePage : UsecaseContentPage
    {
        public CardPermanentBlockadePage()
        {
            // Builds the controls declared in the paired XAML file; without this call none of them
            // exist.
            InitializeComponent();
        }
    }
}
