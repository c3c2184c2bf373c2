/*
 * Code-behind for the activation use case page; the constructor only loads its compiled XAML
 * layout, and the page adds no logic of its own.
 */
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Components.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Activate
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivatePage : UsecaseContentPage
    {
        public ActivatePage()
        {
            InitializeComponent();
        }
    }
}
