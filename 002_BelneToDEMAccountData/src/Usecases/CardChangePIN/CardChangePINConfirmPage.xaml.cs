/*
 * Code-behind for a XAML page on the use-case content page base; its constructor only loads the
 * compiled XAML layout.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.CardChangePIN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardChangePINConfirmPage : UsecaseContentPage
    {
        public CardChangePINConfirmPage()
        {
            InitializeComponent();
        }
    }
}
