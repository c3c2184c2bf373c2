/*
 * Code-behind for the locations page, which only builds its XAML-defined content.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Location
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationPage : UsecaseContentPage
    {
        public LocationPage()
        {
            InitializeComponent();
        }
    }
}
