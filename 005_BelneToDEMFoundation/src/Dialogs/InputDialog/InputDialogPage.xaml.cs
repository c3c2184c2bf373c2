using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Dialogs.InputDialog
{
    /// <summary>
    /// Popup page that asks for one line of text, such as a new nickname.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InputDialogPage : ModalContentPage
    {
        public InputDialogPage()
        {
            InitializeComponent();
        }
    }
}
