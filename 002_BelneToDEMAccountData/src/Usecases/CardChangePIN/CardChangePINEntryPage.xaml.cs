/*
 * Code-behind for a compiled XAML page; its constructor only builds the view declared in markup.
 */
using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.CardChangePIN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardChangePINEntryPage : UsecaseContentPage
    {
        public CardChangePINEntryPage()
        {
            // Generated from the XAML; without this call the page's declared controls are never
            // created.
            InitializeComponent();
        }
    }
}
