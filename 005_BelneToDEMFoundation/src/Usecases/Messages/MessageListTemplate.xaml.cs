/*
 * Backs a XAML-defined content view, compiled at build time, and only loads its markup.
 */
using BelneTo.DEM.Components.Behaviors;
using BelneTo.DEM.Components.XamlExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Messages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageListTemplate : ContentView
    {
        public MessageListTemplate()
        {
            // Builds the elements declared in the XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
