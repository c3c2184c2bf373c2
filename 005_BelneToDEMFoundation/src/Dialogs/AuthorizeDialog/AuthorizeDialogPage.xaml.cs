/*
 * Code-behind for a modal page whose controls come from XAML compiled at build time.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Dialogs.AuthorizeDialog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AuthorizeDialogPage : ModalContentPage
    {
        public AuthorizeDialogPage()
        {
            // Builds the XAML-declared controls; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
