namespace BelneTo.DEM.AccountData.Usecases.Transactions {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [XamlFilePathAttribute("Usecases\\Transactions\\TransactionDetailsActionsTemplate.xaml")]
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class TransactionDetailsActionsTemplate : Xamarin.Forms.ContentView {
        
        /// <summary>
        /// Layout comes from the XAML DataTriggers on TransactionKind; a kind matching none leaves
        /// ControlTemplate unset, so no actions show.
        /// </summary>
        public TransactionDetailsActionsTemplate() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Loads the XAML at runtime, which resolves every StaticResource template key; a missing
        /// key fails here.
        /// </summary>
        private void InitializeComponent() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(TransactionDetailsActionsTemplate));
        }
    }
}
