/*
 * Defines a modal page whose content comes entirely from its compiled XAML markup.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Dialogs.ChangePasswordDialog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordPage : ModalContentPage
    {
        public ChangePasswordPage()
        {
            // Builds the controls declared in XAML; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
