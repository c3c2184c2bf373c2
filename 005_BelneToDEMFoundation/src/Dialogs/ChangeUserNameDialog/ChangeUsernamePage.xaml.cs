using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Dialogs.ChangeUserNameDialog
{
    /// <summary>
    /// Code behind for Change username popup page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeUsernamePage : ModalContentPage
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ChangeUsernamePage()
        {
            // Builds the compiled XAML tree; bindings resolve against whatever BindingContext is
            // assigned afterwards, since none is set here.
            InitializeComponent();
        }
    }
}
