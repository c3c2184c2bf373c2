using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.Accounts
{
    /// <summary>
    /// Klasa sterowania kafelka akcji na karcie rachunku.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountAcctionsTemplate : ContentView
    {
        /// <summary>
        /// Konstruktor klasy sterowania kafelka akcji na karcie rachunku.
        /// </summary>
        public AccountAcctionsTemplate()
        {
            // Builds the three buttons from compiled XAML; their commands and Account parameter
            // bind to the inherited BindingContext view model.
            InitializeComponent();
        }
    }
}
