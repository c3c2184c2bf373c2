/*
 * Code-behind for a page derived from UsecaseContentPage; its XAML layout is compiled at build
 * time.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.ChangeImage
{
    /// <summary>
    /// Stranica za promjenu slike računa
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeAccountImagePage : UsecaseContentPage
    {
        public ChangeAccountImagePage()
        {
            // Builds the layout from the compiled XAML, so named controls exist only after this
            // call.
            InitializeComponent();
        }
    }
}
