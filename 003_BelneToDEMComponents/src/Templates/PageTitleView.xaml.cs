/*
 * A content view whose entire layout comes from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageTitleView : ContentView
    {
        public PageTitleView()
        {
            // Builds the elements declared in the XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
