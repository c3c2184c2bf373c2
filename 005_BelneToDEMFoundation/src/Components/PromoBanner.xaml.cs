/*
 * Code-behind for a content view that shows its activity indicator while the embedded web view
 * navigates and hides it once navigation has finished.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Components
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class PromoBanner : ContentView
    {
        public PromoBanner()
        {
            InitializeComponent();
        }

        private void webviewNavigating(object sender, WebNavigatingEventArgs e) =>
           this.preWebViewActivityIndicator.IsVisible = true;

        private void webviewNavigated(object sender, WebNavigatedEventArgs e) =>
            this.preWebViewActivityIndicator.IsVisible = false;
    }
}
