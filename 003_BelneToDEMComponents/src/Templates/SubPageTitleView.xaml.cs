/*
 * Code-behind for a StackLayout title view; the constructor builds its children from XAML compiled
 * at build time.
 */
using BelneTo.DEM.Components.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Templates
{
   [XamlCompilation(XamlCompilationOptions.Compile)]
   public partial class SubPageTitleView : StackLayout
    {
        public SubPageTitleView()
        {
            this.InitializeComponent();
        }
    }
}
