/*
 * Code-behind for a content view whose layout is defined in XAML, compiled at build time.
 */
using Xamarin.Forms;

using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.Cards {
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class CardActionsTemplate : Xamarin.Forms.ContentView {
        
        public CardActionsTemplate() {
            // Builds the child elements declared in XAML; without this call the view would stay
            // empty.
            this.InitializeComponent();
        }
    }
}
