/*
 * Code-behind for the PIN-creation sub-page of activation; the constructor just loads the compiled
 * XAML layout.
 */
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Activate
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateNewPinPage : UsecaseSubPage
    {
        public CreateNewPinPage()
        {
            InitializeComponent();
        }
    }
}
