using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.Accounts
{
    /// <summary>
    ///     Strona przedstawiająca dane i status konta bankowego
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountSettingsPage : UsecaseContentPage
    {
        // --- Constructor
        /// <summary>
        ///     Konstruktor standardowy
        /// </summary>
        public AccountSettingsPage()
        {
            // Builds the controls declared in the XAML; named elements such as AccountPicture stay
            // null until this call completes.
            this.InitializeComponent();
        }
    }
}
