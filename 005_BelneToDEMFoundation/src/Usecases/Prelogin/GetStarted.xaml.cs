/*
 * Code-behind for a XAML-compiled content view whose constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.PreLogin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GetStarted : ContentView
    {
        public GetStarted()
        {
            InitializeComponent();
        }
    }
}
