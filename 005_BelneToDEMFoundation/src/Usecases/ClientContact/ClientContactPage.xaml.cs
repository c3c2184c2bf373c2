/*
 * Code-behind for the client contact page; its constructor only loads the compiled XAML layout and
 * adds no behaviour.
 */
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Components.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ClientContact
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClientContactPage : UsecaseContentPage
    {
        public ClientContactPage()
        {
            InitializeComponent();
        }
    }
}
