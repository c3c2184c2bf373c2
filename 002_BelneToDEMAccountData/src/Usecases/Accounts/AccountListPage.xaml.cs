/*
 * Code-behind for the account list screen: a page deriving from UsecaseContentPage whose
 * constructor only loads its compiled XAML, so its bindings and logic come from the markup and its
 * view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.AccountData.Resources;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;

namespace BelneTo.DEM.AccountData.Usecases.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountListPage : UsecaseContentPage
    {
        public AccountListPage()
        {
            InitializeComponent();
        }
    }
}
