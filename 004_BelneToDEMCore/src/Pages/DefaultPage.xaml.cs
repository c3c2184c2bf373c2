/*
 * Fallback page built from its XAML; PageViewLocationProvider uses it when no page type resolves.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DefaultPage : UsecaseContentPage
    {
        public DefaultPage()
        {
            InitializeComponent();
        }
    }
}
