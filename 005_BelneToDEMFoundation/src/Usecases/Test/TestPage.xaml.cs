/*
 * Code-behind for a test page that compiles its XAML and builds its components on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BelneTo.DEM.Core.Pages;

namespace BelneTo.DEM.Foundation.Usecases.Test
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestPage : UsecaseContentPage
    {
        public TestPage()
        {
            InitializeComponent();
        }
    }
}
