using System.Runtime.CompilerServices;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.PinChangeManagement
{
    /// <summary>
    /// Interaction logic for PinChangeManagementPage.xaml
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PinChangeManagementPage : UsecaseContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PinChangeManagementPage"/> class.
        /// </summary>
        public PinChangeManagementPage()
        {
            // Builds the controls declared in the XAML, whose entries and buttons bind to OldPin,
            // NewPin and the view model's commands, so it must run before anything uses them.
            this.InitializeComponent();
        }
    }
}
