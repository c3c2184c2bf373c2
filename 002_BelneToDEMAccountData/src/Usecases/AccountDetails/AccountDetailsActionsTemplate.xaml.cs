/*
 * Code-behind for a compiled Xamarin.Forms content view whose layout comes from its paired XAML
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.AccountDetails
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountDetailsActionsTemplate : ContentView
    {
        public AccountDetailsActionsTemplate ()
        {
            // Builds the XAML-declared children, which stay unset until this runs.
            InitializeComponent ();
        }
    }
}
