/*
 * A Xamarin.Forms content view built from compiled XAML markup, with no logic beyond construction.
 */
namespace BelneTo.DEM.AccountData.Usecases.Transactions {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class TransactionDetailsActionsTemplate : Xamarin.Forms.ContentView {
        
        public TransactionDetailsActionsTemplate() {
            // Builds the child elements declared in the paired XAML; named elements stay unset
            // until this runs.
            this.InitializeComponent();
        }
    }
}
