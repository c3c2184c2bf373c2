/*
 * A Xamarin.Forms page built from compiled XAML that inherits from UsecaseContentPage.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Loading
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadingPage : UsecaseContentPage
    {
        public LoadingPage()
        {
            // Builds the controls declared in the paired XAML; without this call the page shows
            // nothing.
            InitializeComponent();
        }
    }
}
