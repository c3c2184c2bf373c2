/*
 * Code-behind for a ContentView whose XAML markup is compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Start
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Location : ContentView
    {
        public Location()
        {
            // Builds the XAML-declared content; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
